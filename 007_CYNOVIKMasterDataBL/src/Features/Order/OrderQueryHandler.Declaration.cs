using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Contracts;
using CYNOVIK.MasterData.BL.Extensions;
using CYNOVIK.MasterData.BL.Features.Optionfield;
using CYNOVIK.MasterData.BL.Features.Querystringparameter;
using CYNOVIK.MasterData.BL.Features.Querystringparameter.Formats;
using CYNOVIK.MasterData.DAL;
using CYNOVIK.MasterData.DAL.DataFiles;
using CYNOVIK.MasterData.DAL.DataFiles.Enums;
using CYNOVIK.MasterData.DAL.Entities;
using IM.Web.API.Lib.Exceptions;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Order
{
    public partial class OrderQueryHandler : IRequestHandler<OrderQuery, List<OrderDto>>
    {
    }
}
