/*
 * Sequencer command that makes the field ad item appear at one position picked at random from its
 * parameters. It then waits for the appear coroutine to finish before stopping itself.
 */
using UnityEngine;
using System.Collections;
using PixelCrushers.DialogueSystem;
using System;
using Welravia;

namespace PixelCrushers.DialogueSystem.SequencerCommands
{
    public class SequencerCommandFieldAdsAppear : MMSequencerCommand
    {
        public IEnumerator Start()
        {
            Debug.Log("[FieldAdsAppear]");
            System.Random random = new System.Random((int)DateTime.Now.Ticks);
            // Next's upper bound is exclusive, so the index spans every parameter; with three
            // parameters it yields 0, 1 or 2.
            string posName = GetParameter(random.Next(0, Parameters.Length));

            // Stop runs once the appear coroutine finishes.
            yield return StartCoroutine(MMHelper.Instance.Appear(ObjectType.Item, "FieldAds",
                                        ObjectType.Position, posName, false, 1));
            Stop();
            Debug.Log("FieldAdsAppear End");
        }
    }

}
