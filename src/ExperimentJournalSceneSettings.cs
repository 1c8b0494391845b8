/*
 * Concrete settings class for the experiment journal scene; it adds nothing to its base.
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
    public class ExperimentJournalSceneSettings : ExperimentJournalSceneSettingsBase {
    
    }
}
