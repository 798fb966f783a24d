// Stands in for the EvolutionIE namespace of the RenviTra.IEvolution component, which the program imports.
namespace EvolutionIE
{
    /// <summary>
    /// The namespace's only type; nothing in the program uses it.
    /// </summary>
    public static class IEVersion
    {
        public const string Version = "stand-in";
    }
}
