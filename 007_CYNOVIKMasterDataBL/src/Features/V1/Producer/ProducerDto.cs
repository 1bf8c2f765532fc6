/*
 * A producer as returned by ProducerQuery: its core fields plus descriptions that the handler
 * builds from separate text rows.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer
{
    public class ProducerDto
    {
        public string Id { get; set; }

        public string Code { get; set;  }

        public string Description { get; set; }

        public bool Inactive { get; set; }

        public List<Description> DetailDescriptions { get; set; }
    }
}
