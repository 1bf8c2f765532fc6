/*
 * Logger options that default to Error as the minimum level and collect named properties through a
 * chainable AddProperty.
 */
using Serilog.Events;
using System.Collections.Generic;

namespace JalraRo.Api.Logging
{
	public class SeqOptions : BaseLoggerOptions<SeqOptions>
	{
		public const string URL = "https://logging.zallador.eu/";
		internal Dictionary<string, object> Properties = new Dictionary<string, object>();
		internal SeqOptions()
		{
			MinimumLevel = LogEventLevel.Error;
		}

		public SeqOptions AddProperty(string name, object value)
		{
			// A duplicate name makes Dictionary.Add throw.
			Properties.Add(name, value);
			return this;
		}
	}
}
