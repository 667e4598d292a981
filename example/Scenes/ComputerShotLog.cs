// GameScene vs the computer: the computer's shot in the log (when GameManager.b_Debug is on), as a
// developer would follow it in Unity's console: the baseline spot, the aim angle (Atan2(dz, dx) in
// degrees, as the scripts measure it), the force applied (mass x velocity gained / fixed step,
// as AddForce gives it), the piece chosen (GameController.Selected_Coin before the shot) and the
// piece the shot's line meets first. A shot is the frame the striker starts from rest. It only watches.
using UnityEngine;

namespace CarromExample
{
    public class ComputerShotLog : MonoBehaviour
    {
        Vector3 last;
        string chosen = "none";

        void Update()
        {
            var gc = GameController.Instance;
            var body = gc.Striker.GetComponent<Rigidbody>();
            if (gc.Selected_Coin != null) chosen = gc.Selected_Coin.name;
            var gained = body.velocity - last;
            last = body.velocity;
            if (!GameManager.Instance.b_VsComputer || !GameManager.Instance.b_Debug || gc.PlayerTurn != 1 || gained != body.velocity || body.velocity == Vector3.zero)
                return;
            var force = gained * body.mass / Time.fixedDeltaTime;
            var striker = gc.Striker.transform.position;
            Physics.SphereCast(new Vector3(striker.x, gc.Coin_YPos, striker.z), gc.Striker_Diameter / 2, force, out var hit, Mathf.Infinity, ~(1 << 9));
            Debug.Log("Computer's shot: spot x " + striker.x.ToString("0.0") + ", angle " + (Mathf.Atan2(force.z, force.x) * Mathf.Rad2Deg).ToString("0.0")
                + ", force " + force.magnitude.ToString("0") + ", piece " + chosen + ", the line meets " + (hit.collider != null ? hit.collider.name : "nothing"));
            chosen = "none";
        }
    }
}
