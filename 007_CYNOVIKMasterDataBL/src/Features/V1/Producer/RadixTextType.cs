namespace CYNOVIK.MasterData.BL.Features.V1.Producer
{
    /// <summary>
    /// Kinds of texts (Texte.Typ) written for producers; ProducersQueryHandler reads the same kind.
    /// </summary>
    public static class RadixTextType
    {
        public const int Producers = 38;
    }
}
