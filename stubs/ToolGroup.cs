/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: the project imports this
 * namespace and calls nothing in it.
 */
namespace Cognex.VisionPro.ToolGroup
{
    public class CogToolGroup
    {
    }
}
