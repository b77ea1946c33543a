/*
 * Implementers supply one parameterless method that returns a dsModel.
 */
namespace lgDt
{
    public interface logDatajoint
    {

        dsModel logDt();
    }
}
