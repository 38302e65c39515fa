/*
 * Empty project and category records carried by their synchronize event arguments.
 */
namespace PELDEBEX.ServerCluster.Module
{
    public class ProjectClientRecord
    {
    }

    public class CategoryClientRecord
    {
    }
}
