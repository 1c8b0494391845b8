/*
 * Scene loaders for the experiment journal scene. Both LoadScene and UnloadScene are coroutines
 * that end at once, so they do no work and never report progress through progressDelegate.
 * ExperimentJournalScene is the concrete scene type that the loader and the settings refer to.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using uFrame.Attributes;
using uFrame.Extensions;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using System;

namespace Welravia
{
    public class ExperimentJournalSceneLoaderBase : SceneLoader<ExperimentJournalScene> {
        
        protected override IEnumerator LoadScene(ExperimentJournalScene scene, Action<float, string> progressDelegate)
        {
            // Ends the coroutine on its first step without touching the scene.
            yield break;
        }
        
        protected override IEnumerator UnloadScene(ExperimentJournalScene scene, Action<float, string> progressDelegate)
        {
            yield break;
        }
        
        
    }
    
    public class ExperimentJournalScene : ExperimentJournalSceneBase {
        public ExperimentJournalScene() {
        }
    }
    
    public class ExperimentJournalSceneLoader : ExperimentJournalSceneLoaderBase {
        /// <summary>
        /// Overrides the base with the same immediate yield break, so loading and unloading still
        /// do nothing.
        /// </summary>
        protected override IEnumerator LoadScene(ExperimentJournalScene scene, Action<float, string> progressDelegate)
        {
            yield break;
        }
        
        protected override IEnumerator UnloadScene(ExperimentJournalScene scene, Action<float, string> progressDelegate)
        {
            yield break;
        }
    }
}
