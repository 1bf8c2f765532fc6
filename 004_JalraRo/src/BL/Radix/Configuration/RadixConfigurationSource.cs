/*
 * Configuration source that keeps the connection string and config code and hands them to a new
 * RadixConfigurationProvider when the builder builds.
 */
using Microsoft.Extensions.Configuration;
using System.Runtime.CompilerServices;

namespace JalraRo.BL.Radix.Configuration
{
    public class RadixConfigurationSource : IConfigurationSource
    {
        private string _connectionString;
        private string _radixApiConfigCode;

        public RadixConfigurationSource(string connectionString, string radixApiConfigCode)
        {
            this._connectionString = connectionString;
            this._radixApiConfigCode = radixApiConfigCode;
        }



        /// <summary>
        /// Each Build call creates a fresh provider, which loads from the database again when the
        /// configuration is built.
        /// </summary>
        public IConfigurationProvider Build(IConfigurationBuilder builder)
        {
            return new RadixConfigurationProvider(_connectionString, _radixApiConfigCode);
        }
    }
}
