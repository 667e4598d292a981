// Stand-in for DOTween (DG.Tweening): the hidden runner that drives every tween on game time.
// As in DOTween, it lives on a GameObject "[DOTween]" kept across scenes (DontDestroyOnLoad),
// created the first time a tween is made; its Update (called by the engine each frame)
// advances all live tweens by Time.deltaTime and kills those whose target was destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent instance;
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            // A runner that is gone (destroyed, or the world was reset) is replaced, and the
            // tweens of the old world are dropped.
            if (instance == null)
            {
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
        }

        private void Update()
        {
            float dt = Time.deltaTime;
            // A copy: OnComplete callbacks may start new tweens; those begin next frame.
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tween.active)
                {
                    tweens.Remove(tween);
                    continue;
                }
                if (tween.target == null)
                {
                    tween.active = false;
                    tweens.Remove(tween);
                    continue;
                }
                bool running;
                try
                {
                    running = tween.Advance(dt);
                }
                catch (Exception e)
                {
                    // As DOTween's safe mode: report and drop the tween, the others go on.
                    Debug.LogError("DOTween: a tween or its OnComplete failed: " + e);
                    tween.active = false;
                    running = false;
                }
                if (!running)
                    tweens.Remove(tween);
            }
        }
    }
}
