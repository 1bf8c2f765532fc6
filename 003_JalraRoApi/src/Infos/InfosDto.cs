/*
 * Holds the database endpoint's response shape; its Name may be null.
 */
namespace JalraRo.Api.Infos
{
    public class InfosDto
    {
        public class DatabaseInfos 
        {
            public string? Name { get; set; }
        }
    }
}
