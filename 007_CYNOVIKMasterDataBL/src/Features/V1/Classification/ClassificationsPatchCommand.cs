using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// la classe assicura la funzionalità di Update di una entità della Classificazioni
    /// la peculiarità del patch è che i dati nel body non comprendono tutti i campi dell'elemento
    /// in oggetto, se il body prevede il campo null nella risposta non ne tiene conto
    /// </summary>
    public class ClassificationsPatchCommand : IRequest<bool>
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
        public List<ClassificationV1PatchCommand> Classifications { get; set; }
    }
}
