using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// la classe permette la cancellazione di una specifica entità della Classificazioni
    /// </summary>
    public class ClassificationDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// il codice (definitionid) della Classificazioni da cancellare
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// indica il type della fk delle Classificazioni
        /// </summary>
        public ClassificationFkType Type { get; set; }
    }
}
