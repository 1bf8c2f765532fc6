/*
 * Declares an empty settings class carrying a RadixConfig attribute with the name "Core".
 */
using JalraRo.Api.Configuration.Attributes;

namespace CYNOVIK.Core.BL.Radix.Config
{
    [RadixConfig("Core")]
    public class CoreConfig
    {
        public CoreConfig() { }
    }
}
