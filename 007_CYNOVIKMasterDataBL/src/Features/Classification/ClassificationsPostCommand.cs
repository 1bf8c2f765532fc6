/*
 * Batch request answered with a bool, where one FkId and ClassificationFkType apply to every entry
 * in Classifications, since ClassificationBase has no FkId of its own.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification
{
    public class ClassificationsPostCommand : IRequest<bool>
    {
        public string FkId { get; set; }
        public ClassificationFkType Type { get; set; }
        public List<ClassificationBase> Classifications { get; set; }
    }
}
