using JalraRo.Api.Configuration.Attributes;

namespace CYNOVIK.Core.BL.Radix.Config
{
    /// <summary>
    /// Класс конфигурации основного сервиса (секция CoreService)
    /// </summary>
    [RadixConfig(section: "CoreService")]
    public class CoreServiceConfig
    {

        /// <summary>
        /// Конструктор
        /// </summary>
        public CoreServiceConfig()
        {

        }
    }
}
