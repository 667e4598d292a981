using UnityEngine;

// On each of the 19 carrom pieces (Coin_White1..9, Coin_Black1..9, Coin_Queen). A piece
// measures itself for GameController, in the board's plane (x, z) around the board's centre,
// the world origin:
// - PositionNearToBoardCentre: its distance from the centre, for putting a piece back next
//   to the centre (GameController.ArcPointsCalculations).
// - DirectionToNetSelection: the pocket to cut it into, for the computer's shot
//   (CheckStrikerPosition, ComputerForce). The pockets are the active NetColliders. The one
//   chosen is the one needing the thinnest cut from where the striker stands: the smallest
//   angle between striker -> piece and piece -> pocket. CheckStrikerPosition then keeps the
//   shots whose cut is under 90 degrees. StructNetAngle is the direction piece -> pocket in
//   degrees, Atan2(dz, dx) as the callers measure theirs; StructDist is the distance piece ->
//   pocket; StructNetNo the pocket's index among the NetColliders; StructNetPoint its position.
// Only pieces still on the board take part: active, under GameController.CoinGroup (pocketed
// pieces are moved under GameBg) and no farther from the centre than the pockets (a piece being
// put back waits far off the board).
public class Coin : MonoBehaviour {

	public void PositionNearToBoardCentre()
	{
		if (!OnBoard(FindObjectsOfType<NetCollider>()))
			return;

		GameController.CentreToCoinPosStruct CentreToCoin;
		CentreToCoin.StructCoin = gameObject;
		CentreToCoin.StructCentreToCoinDist = Flat(transform.position).magnitude;
		GameController.Instance.SelectedCentreToCoinDist.Add(CentreToCoin);
	}

	public void DirectionToNetSelection()
	{
		NetCollider[] Nets = FindObjectsOfType<NetCollider>();
		if (Nets.Length == 0 || !OnBoard(Nets))
			return;

		Vector3 CoinPos = transform.position;
		Vector3 StrikerToCoin = Flat(CoinPos - GameController.Instance.Striker.transform.position);
		int NetNo = 0;
		float SmallestCut = float.MaxValue;
		for (int i = 0; i < Nets.Length; i++)
		{
			float Cut = Vector3.Angle(StrikerToCoin, Flat(Nets[i].transform.position - CoinPos));
			if (Cut < SmallestCut)
			{
				SmallestCut = Cut;
				NetNo = i;
			}
		}

		Vector3 NetPoint = Nets[NetNo].transform.position;
		GameController.SelectCoinStruct CoinToNet;
		CoinToNet.StructCoin = gameObject;
		CoinToNet.StructDist = Flat(NetPoint - CoinPos).magnitude;
		CoinToNet.StructNetAngle = Mathf.Atan2(NetPoint.z - CoinPos.z, NetPoint.x - CoinPos.x) * Mathf.Rad2Deg;
		CoinToNet.StructNetNo = NetNo;
		CoinToNet.StructNetPoint = NetPoint;
		GameController.Instance.SelectedCoins2.Add(CoinToNet);

		if (GameManager.Instance.b_Debug)
			Debug.Log(name + " to net " + NetNo + "  angle  :  " + CoinToNet.StructNetAngle + "  cut  :  " + SmallestCut + "  dist  :  " + CoinToNet.StructDist);
	}

	bool OnBoard(NetCollider[] Nets)
	{
		if (!gameObject.activeInHierarchy || transform.parent != GameController.Instance.CoinGroup.transform)
			return false;
		float Reach = 0;
		for (int i = 0; i < Nets.Length; i++)
			Reach = Mathf.Max(Reach, Flat(Nets[i].transform.position).magnitude);
		return Nets.Length == 0 || Flat(transform.position).magnitude <= Reach;
	}

	static Vector3 Flat(Vector3 v)
	{
		v.y = 0;
		return v;
	}
}
