/*
 * Wraps an IConfiguration so that, given a firm id, values and sections are looked up under
 * firm-specific keys. All reads and writes go to the object returned by DeepClone and take a lock
 * on that object. GetSection merges three sections into a 'use-' section of the wrapped
 * configuration and returns it: the plain one, the database-loaded one under
 * RadixConfigurationProvider.CONFIG_FROM_RADIX_PREFIX, and the firm-prefixed one. Without a firm
 * id, every member passes straight through.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using Serilog;
using System;
using System.Collections.Generic;

namespace JalraRo.BL.Radix.Configuration
{
    public class RadixConfigBinder : IConfiguration
    {
        private readonly IConfiguration _defaultConfig;
        private readonly string _firmId;
        /// <summary>
        /// A null or empty firmId turns off all firm-specific lookups.
        /// </summary>
        public RadixConfigBinder(IConfiguration defaultConfig, string firmId = null)
        {
            _defaultConfig = defaultConfig.DeepClone();
            _firmId = firmId;
        }


        public string this[string key] { get => GetStringValue(key); set => SetStringValue(key, value); }

        public IEnumerable<IConfigurationSection> GetChildren()
        {
            lock (_defaultConfig)
            {
                return _defaultConfig.GetChildren();
            }
        }

        public IChangeToken GetReloadToken()
        {
            lock (_defaultConfig)
            {
                return _defaultConfig.GetReloadToken();
            }
        }

        public IConfigurationSection GetSection(string key)
        {
            lock (_defaultConfig)
            {
                try
                {
                    if (!string.IsNullOrEmpty(_firmId))
                    {
                        // The three calls write into the same 'use-' keys, so later sources
                        // override earlier ones: firm-prefixed values beat database values, which
                        // beat plain ones. Example with firm 01 and key Mail: Mail:Host=a and
                        // ConfigFromRadix-01:Mail:Host=b give use-Mail:Host=b, unless 01:Mail:Host
                        // exists.
                        UpdateSection(key, key);

                        string sectionKeyWithPrefix = RadixConfigurationProvider.CONFIG_FROM_RADIX_PREFIX + _firmId + ":" + key;
                        UpdateSection(key, sectionKeyWithPrefix);

                        string sectionKeyFirm = _firmId + ":" + key;
                        UpdateSection(key, sectionKeyFirm);

                        // The merged entries stay in the wrapped configuration, so later calls on
                        // this instance see them too.
                        return _defaultConfig.GetSection("use-" + key);
                    }
                    return _defaultConfig.GetSection(key);
                }
                catch (Exception)
                {
                    // If any lookup throws, this falls back to the unprefixed section. A second
                    // failure is logged and returns null.
                    try
                    {
                        return _defaultConfig.GetSection(key);
                    }
                    catch (Exception err)
                    {
                        Log.Error($"Error while trying to get section for {key} - error:{err.Message}");
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the direct children of sectionKey. A child that is itself a section has a
        /// null Value and is written as null. Errors are logged and swallowed, so the remaining
        /// sources still merge.
        /// </summary>
        private void UpdateSection(string defaultKey, string sectionKey)
        {
            try
            {
                var sections = _defaultConfig.GetSection(sectionKey).GetChildren();
                foreach (var section in sections)
                {
                    _defaultConfig["use-" + defaultKey + ":" + section.Key] = section.Value;
                }
            }
            catch (Exception err)
            {
                Log.Error($"Error while updating section for defaultKey: {defaultKey} sectionKey: {sectionKey} - error:{err.Message}");
            }
        }

        private string GetStringValue(string key)
        {
            lock (_defaultConfig)
            {
                try
                {
                    // With a firm id, only the firm-prefixed key is read, with no fallback to the
                    // plain key, and a missing key yields null.
                    if (!string.IsNullOrEmpty(_firmId))
                    {
                        return _defaultConfig[_firmId + ":" + key];
                    }
                    return _defaultConfig[key];
                }
                catch (Exception)
                {
                    try
                    {
                        return _defaultConfig[key];
                    }
                    catch (Exception err)
                    {
                        Log.Error($"Error while trying to get config for {key} - error:{err.Message}");
                        return null;
                    }
                }
            }
        }

        private void SetStringValue(string key, string value)
        {
            lock (_defaultConfig)
            {
                try
                {
                    // Writes go to the firm-prefixed key, mirroring the getter.
                    if (!string.IsNullOrEmpty(_firmId))
                    {
                        _defaultConfig[_firmId + ":" + key] = value;
                    }
                    else
                    {
                        _defaultConfig[key] = value;
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        _defaultConfig[key] = value;
                    }
                    catch (Exception err)
                    {
                        Log.Error($"Error while trying to set config for {key} - error:{err.Message}");
                    }
                }
            }
        }
    }
}
