/*
 * Holds two float durations, FadeInDuration and FadeOutDuration, as plain settable properties with
 * no range checks. It converts them to and from a flat JSON object keyed by those property names.
 */
using uFrame.Entities;
using uFrame.Serialization;
using uFrame.EventSourcing;
using uFrame.MVVM;
using uFrame.MVVM.Commands;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;
using uFrame.IOC;
using uFrame.Kernel;
using Welravia;
using uFrame.Json;
using UnityEngine;
using UniRx;
using uFrame.MVVM.Converters;
using uFrame.Serialization.Surrogates;



namespace Welravia
{
    public class RefreshMusicCommandBase : IJSonSerializable
    {
        /// <summary>
        /// Both durations are 0 until set or deserialized.
        /// </summary>
        private float _FadeInDuration;

        private float _FadeOutDuration;
        
            public float FadeInDuration
            {
                get
                {
                    return _FadeInDuration;
                }
                set
                {
                    _FadeInDuration = value;
                }
            }
                
            public float FadeOutDuration
            {
                get
                {
                    return _FadeOutDuration;
                }
                set
                {
                    _FadeOutDuration = value;
                }
            }
                    
        /// <summary>
        /// Virtual so subclasses can add fields. An override should keep these two keys so that
        /// Deserialize still finds them.
        /// </summary>
        public virtual string Serialize()
        {
            var jsonObject = new JSONClass();
            
            jsonObject.Add("FadeInDuration", new JSONData(this.FadeInDuration));
            jsonObject.Add("FadeOutDuration", new JSONData(this.FadeOutDuration));
            return jsonObject.ToString();
         }
        
        /// <summary>
        /// Each value is assigned only when its lookup is not null. For example,
        /// {"FadeInDuration":0.5} sets FadeInDuration to 0.5 and leaves FadeOutDuration at its
        /// previous value, 0 on a new instance.
        /// </summary>
        public virtual void Deserialize(string json)
        {
            var jsonObject = JSON.Parse(json);
            if (jsonObject["FadeInDuration"] != null)
            {
                this.FadeInDuration = jsonObject["FadeInDuration"].AsFloat;
            }
            if (jsonObject["FadeOutDuration"] != null)
            {
                this.FadeOutDuration = jsonObject["FadeOutDuration"].AsFloat;
            }
        }
    }
    
}
