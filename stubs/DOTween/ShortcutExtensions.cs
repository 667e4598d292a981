// Stand-in for DOTween (DG.Tweening): the shortcut tweens src/ calls. Transform.DOScale
// (Vector3 or uniform float), DOLocalMove, DORotate (world euler angles, as RotateMode.Fast;
// at the end transform.eulerAngles equals the end value mod 360), and RectTransform.DOAnchorPos.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration,
                rotation: true);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target,
                () => { Vector2 p = target.anchoredPosition; return new Vector3(p.x, p.y, 0f); },
                v => target.anchoredPosition = new Vector2(v.x, v.y),
                new Vector3(endValue.x, endValue.y, 0f), duration, snapping);
        }
    }
}
