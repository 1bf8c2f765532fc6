using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// la classe permette l'inserimento delle classifiche di una specifica anagrafica
    /// </summary>
    public class ClassificationsPostCommand : IRequest<bool>
    {
        /// <summary>
        /// l'id della fk della quale inserire le classificazioni
        /// </summary>
        public string FkId { get; set; }

        /// <summary>
        /// indica il type della fk delle classificazioni da inserire
        /// </summary>
        public ClassificationFkType Type { get; set; }

        /// <summary>
        /// lista delle classificazioni da inserire
        /// </summary>
        public List<ClassificationV1Base> Classifications { get; set; }
        

    }
}
