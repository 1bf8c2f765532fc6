/*
 * Declares the packaging type record with its code, description, tare weight and three dimensions.
 * It also declares a MediatR request returning a list of these records, whose Id and Code may be
 * left null.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist
{
    public class PackagingtypeDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public double Tareweight { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class PackagingtypeQuery : IRequest<List<PackagingtypeDto>>
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
    }

}
