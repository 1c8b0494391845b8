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
    /// <summary>
    /// Derived loader to put Jekyll_Game system registrations in. It calls base.Load first so that
    /// base registrations run before its own.
    /// </summary>
    public class Jekyll_GameSystemLoader : Jekyll_GameSystemLoaderBase {
         public Jekyll_GameSystemLoader() {
         }
         
         public override void Load () {
             base.Load ();
             
         }
         
         
     }
}
