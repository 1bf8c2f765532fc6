/*
 * Loads key/value settings from the Oracle table Apieinstellungenwerte into configuration data.
 * Load replaces Data with a case-insensitive dictionary and selects active rows, optionally only
 * those of one config code. Each row becomes a key built from CONFIG_FROM_RADIX_PREFIX, the firm
 * id and an optional grouping, where RadixConfigBinder later looks it up. Typed values are
 * converted to plain strings. Errors are logged rather than thrown, so configuration building
 * continues with whatever was read.
 */
using Devart.Data.Oracle;
using Microsoft.Extensions.Configuration;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;

namespace JalraRo.BL.Radix.Configuration
{
    public class RadixConfigurationProvider : ConfigurationProvider
    {
        /// <summary>
        /// Keeps database values apart from file-based keys; RadixConfigBinder uses it to build its
        /// lookups.
        /// </summary>
        public static readonly string CONFIG_FROM_RADIX_PREFIX = "ConfigFromRadix-";

        private readonly string _connectionString;
        private readonly string _radixApiConfigCode;

        public RadixConfigurationProvider(string connectionString, string radixApiConfigCode)
        {
            _connectionString = connectionString;
            _radixApiConfigCode = radixApiConfigCode;
        }

        public override void Load()
        {
            try
            {
                Data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                var con = new OracleConnection(_connectionString);
                con.Open();

                OracleCommand cmd = con.CreateCommand();

                // Without a code, active rows of all codes and firms are loaded.
                if (string.IsNullOrEmpty(_radixApiConfigCode))
                {
                    cmd.CommandText = @"SELECT Apieinstellungenwerte.Firmaid, Apieinstellungenwerte.Apieinstwertkode, Apieinstellungenwerte.Apieinstwertwert, Apieinstellungenwerte.Apieinstwertgruppierung
                                        from Apieinstellungenwerte 
                                        where Apieinstellungenwerte.APIEINSTWERTINAKTIV=0
                                        order by Apieinstellungenwerte.Apieinstwertkode";
                }
                else
                {
                    cmd.CommandText = @"SELECT Apieinstellungenwerte.Firmaid, Apieinstellungenwerte.Apieinstwertkode, Apieinstellungenwerte.Apieinstwertwert, Apieinstellungenwerte.Apieinstwertgruppierung
                                        from Apieinstellungenwerte 
                                        inner join Apieinstellung on Apieinstellung.Apieinstid = Apieinstellungenwerte.Apieinstid 
                                        where UPPER(TRIM(Apieinstellung.APIEINSTKODE))=:configCode and Apieinstellungenwerte.APIEINSTWERTINAKTIV=0 order by Apieinstellung.Firmaid, Apieinstellung.Apieinstkode, Apieinstellungenwerte.Apieinstwertkode";
                    // Trimmed and upper-cased to match UPPER(TRIM(...)) on the column side, so '
                    // abc ' finds ABC.
                    cmd.Parameters.AddWithValue("configCode", _radixApiConfigCode.Trim().ToUpper());
                }

                OracleDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var firmId = reader.GetString("Firmaid");
                    var apieinstwertkode = reader.GetString("Apieinstwertkode");
                    var apieinstwertwert = reader.GetValue("Apieinstwertwert");
                    // Grouping may be NULL in the table and is then left out of the key.
                    var apieinstwertgruppierung = reader.IsDBNull(reader.GetOrdinal("Apieinstwertgruppierung")) ? null : reader.GetString("Apieinstwertgruppierung");

                    var configCode = CONFIG_FROM_RADIX_PREFIX + firmId + ":" + apieinstwertkode;

                    // Example: firm 01, grouping Mail and code Host give
                    // ConfigFromRadix-01:Mail:Host; without a grouping the key is
                    // ConfigFromRadix-01:Host.
                    if (!string.IsNullOrEmpty(apieinstwertgruppierung))
                    {
                        configCode = CONFIG_FROM_RADIX_PREFIX + firmId + ":" + apieinstwertgruppierung + ":" + apieinstwertkode;
                    }

                    if (configCode != "")
                    {
                        // Null or empty values are stored as null, so the key still exists.
                        if (apieinstwertwert != null && !string.IsNullOrEmpty(apieinstwertwert.ToString()))
                        {
                            var data = apieinstwertwert.ToString();
                            // L0 and L1 become false and true. A leading C, N or D is dropped, so
                            // N42 gives 42 and CMail gives Mail. Any other value is kept as is.
                            if (data == "L0")
                            {
                                data = "false";
                            }
                            else if (data == "L1")
                            {
                                data = "true";
                            }
                            else if (data?.ToString() != null && (data.ToString().StartsWith('C') || data.ToString().StartsWith('N') || data.ToString().StartsWith('D')))
                            {
                                data = data.ToString()[1..];
                            }

                            // Add throws on a repeated key, compared case-insensitively, which
                            // ends Load in the catch below with the rows read so far kept.
                            Data.Add(configCode, data);
                        }
                        else
                        {
                            Data.Add(configCode, null);
                        }
                    }
                }


                reader.Close();
                con.Close();
            }
            catch (Exception err)
            {
                // Failures are only logged, and the provider keeps whatever Data was filled before
                // the error.
                Log.Error("Error reading RadixConfig from database");
                Log.Error(err.Message);
                if (err.InnerException != null)
                {
                    Log.Error(err.InnerException.Message);
                }
            }
        }
    }
}
