/*
 * MediatR request that is answered with a list of WorksheetDto.
 */
namespace CYNOVIK.MasterData.BL.Features.Worksheet
{
    using System.Collections.Generic;
    using Lib.BL.Base;
    using MediatR;

    public class WorksheetQuery :
        IRequest<List<WorksheetDto>>
    {
        public string Id { get; set; }
        /// <summary>
        /// Declared int, whereas WorksheetDto.Number is long.
        /// </summary>
        public int Number { get; set; }
        public int DaysBackSetAsOpen { get; set; }
    }
}
