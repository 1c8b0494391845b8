/*
 * Scene type for the experiment journal. It names "WelraviaKernelScene" as its default kernel
 * scene and exposes its settings object as ExperimentJournalSceneSettings.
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
    public class ExperimentJournalSceneBase : Scene {
        public ExperimentJournalSceneBase()
        {
        }
        
        public override string DefaultKernelScene
        {

            get
            {
                return "WelraviaKernelScene";
            }
            
        }
        
        public virtual ExperimentJournalSceneSettings Settings {
            get {
                // Uses as, so a settings object of any other type reads back as null. The setter
                // stores whatever it is given.
                return (this._SettingsObject as ExperimentJournalSceneSettings);
            }
            set {
                _SettingsObject = value;
            }
        }

    }
}
