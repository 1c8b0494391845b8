/*
 * Settings base typed to ExperimentJournalScene through SceneSettings; it declares no members of
 * its own.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using UniRx;
using UnityEngine.VR.WSA;
using uFrame.ECS;
using uFrame.Attributes;
using uFrame.Extensions;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;


namespace Welravia
{
    public class ExperimentJournalSceneSettingsBase : SceneSettings<ExperimentJournalScene> {
    }
}
