using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Supplier;
using CYNOVIK.MasterData.BL.Features.V0.Company;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using Microsoft.EntityFrameworkCore;
using MediatR;
using static System.Net.WebRequestMethods;
using static System.Runtime.InteropServices.JavaScript.JSType;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod
{
    /// <summary>
    /// A shipment method.
    /// </summary>
    public class ShipmentmethodDto
    {
        /// <summary>
        /// Gets or sets the ID of the shipment method.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the code of the shipment method.
        /// </summary>
        public string Code { get; set; }
    }
}
