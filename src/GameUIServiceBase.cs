/*
 * A service base whose constructor and Setup add nothing beyond the SystemServiceMonoBehavior
 * setup.
 */
using uFrame.Kernel;
using uFrame.Entities;

using uFrame.Serialization;
using uFrame.Serialization.Surrogates;

namespace Welravia
{
public class GameUIServiceBase : SystemServiceMonoBehavior
{
    
    public GameUIServiceBase()
    {
    }
    public override void Setup()
    {
        base.Setup();
    }
}
}
