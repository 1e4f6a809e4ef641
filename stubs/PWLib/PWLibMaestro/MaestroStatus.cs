// Replacement for the library type PWLibMaestro.MaestroStatus: written from its callers in this program.
namespace PWLibMaestro
{
    public class MaestroStatus
    {
        public MaestroAxisStatus[] Axis { get; set; }
    }
}
