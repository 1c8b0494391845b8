/*
 * Base system loader whose Load does nothing. Jekyll_GameSystemLoader supplies every registration
 * in its override.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using uFrame.Kernel;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.MVVM;
using uFrame.Extensions;
using uFrame.Attributes;

namespace Welravia
{
    public class Jekyll_GameSystemLoaderBase : SystemLoader {
        public Jekyll_GameSystemLoaderBase()
        {
        }
        
        public override void Load () {

        }

        
    }
}
