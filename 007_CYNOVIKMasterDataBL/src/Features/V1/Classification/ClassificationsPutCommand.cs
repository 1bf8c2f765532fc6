using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// la classe assicura la funzionalità di Upsert (Insert e Update) delle Classificazioni di un elemento anagrafico
    /// </summary>
    public class ClassificationsPutCommand : IRequest<bool>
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
        public List<ClassificationV1PutCommand> Classifications { get; set; }
    }
}
