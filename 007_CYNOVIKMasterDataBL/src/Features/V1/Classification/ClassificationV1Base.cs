using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// la classe contiene i campi utili per eseguire l'insert di una classificazione
    /// </summary>
    public class ClassificationV1Base : IRequest<string>
    {

        /// <summary>
        /// la id della classificazione da inserire (campo standard inserito da EF)
        /// </summary>
        public string? ClassificationId { get; set; }

        /// <summary>
        /// la definition della classificazione
        /// </summary>
        public string? DefinitionId { get; set; }

        /// <summary>
        /// il valore della classificazione
        /// </summary>
        public string? Value { get; set; }
    }

    /// <summary>
    /// la classe eredita dalla ClassificationV1Base ed è utilizzata nel metodo Put per inserire ed aggiornare una specifica classifica
    /// alla quale è stato aggiunto codice ed id
    /// </summary>
    public class ClassificationV1PutCommand : ClassificationV1Base
    {
        /// <summary>
        /// il codice (definitionid) della classificazione da inserire
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// la classe eredita dalla ClassificationV1Base ed è utilizzata nel metodo Patch per gestire l'aggiornamento di una specifica classifica
    /// alla quale è stato aggiunto codice ed id
    /// </summary>
    public class ClassificationV1PatchCommand : ClassificationV1Base
    {
        /// <summary>
        /// il codice (definitionid) della classificazione da inserire
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// la classe eredita dalla ClassificationV1Base ed è utilizzata nel metodo Post per gestire l'insert di una specifica classifica
    /// alla quale è stato aggiunto l'FkID
    /// </summary>
    public class ClassificationV1PostCommand : ClassificationV1Base
    {
        /// <summary>
        /// id della fk alla quale assegnare la classificazioen
        /// </summary>
        public string FkId { get; set; }
    }
}
