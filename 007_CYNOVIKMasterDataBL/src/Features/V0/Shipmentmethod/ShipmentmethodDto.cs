using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.OrderAcknowledgement;
using CYNOVIK.MasterData.BL.Features.V0.PriceAgreement;
using CYNOVIK.MasterData.BL.Features.V0.PriceConditionScale;
using CYNOVIK.MasterData.BL.Features.V0.PriceList;
using CYNOVIK.MasterData.BL.Features.V0.PriceScale;
using CYNOVIK.MasterData.BL.Features.V0.PriceTerm;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrderPos;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.CRM;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Quality;
using CYNOVIK.MasterData.BL.Util;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using static CYNOVIK.MasterData.BL.Common.Util.EnumCollection;
using CYNOVIK.MasterData.BL.Model.Material;
using CYNOVIK.MasterData.BL.Model.Article;
using CYNOVIK.MasterData.BL.Model.Employee;
using CYNOVIK.MasterData.BL.Features.V0.Quality;
using CYNOVIK.MasterData.BL.Model.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Supplier;
using CYNOVIK.MasterData.BL.Features.V0.Company;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Model.Warehouse;
using MediatR;
using static System.Net.WebRequestMethods;
using static System.Runtime.InteropServices.JavaScript.JSType;
using static CYNOVIK.MasterData.BL.Util.ValidateRequestModel;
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
