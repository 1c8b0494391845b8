/*
 * Pairs a SystemLoader base and subclass whose Load does nothing: the base body is empty and the
 * override only calls it.
 */
using Welravia;
using uFrame.Kernel;
using uFrame.IOC;


using uFrame.Serialization;
using uFrame.Serialization.Surrogates;

namespace Welravia
{
public class SoundSystemLoaderBase : SystemLoader
{
    
    public SoundSystemLoaderBase()
    {
    }
    
    public override void Load()
    {
        
    }
    
}


public class SoundSystemLoader : SoundSystemLoaderBase
{
    
    public SoundSystemLoader()
    {
    }
    
    public override void Load()
    {
        base.Load();
    }
}
}
