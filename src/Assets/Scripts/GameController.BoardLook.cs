/*
 * Applies the player's saved striker and board choices to the scene's renderers and meshes, and at
 * game end adds each player's pocketed coins to saved per-color totals. LookChange reads
 * "StrikerSelectedNo" and "BoardSelectedNo" from PlayerPrefs and uses them as indexes into
 * GameManager.Instance arrays, so those indexes must be in range for every array used.
 * GameOverCount adds to existing PlayerPrefs counts instead of replacing them, so calling it twice
 * for one game counts the same coins twice.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// One board index picks matching entries from InnerBoard, OuterBoard and BoardDesign, so those
    /// three arrays must line up entry by entry.
    /// </summary>
    public void LookChange()
	{
		Striker.transform.GetComponent<Renderer>().material.mainTexture = GameManager.Instance.Striker_Texture[PlayerPrefs.GetInt("StrikerSelectedNo")];
		board_Pattern.transform.GetComponent<Renderer>().material.mainTexture = GameManager.Instance.board_Pattern_Texture[PlayerPrefs.GetInt("BoardSelectedNo")];

		// Inner Board
		Board.transform.GetComponent<Renderer>().material.mainTexture = GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Inner_Board_Texture;
		Board.transform.GetComponent<Renderer>().material.color = GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Inner_Board_Color;
		float Tiles_X = GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Tiles_X;
		float Tiles_Y = GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Tiles_y;
		// The cast to float avoids integer division; a 1024 by 512 texture gives an aspect of 2.
		var resolution = (float)GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Inner_Board_Texture.width / GameManager.Instance.InnerBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Inner_Board_Texture.height;
		// Horizontal tiling is divided by the texture aspect so wide textures repeat fewer times,
		// and both axes follow this object's world scale; with Tiles_X 4, Tiles_Y 4, aspect 2 and
		// lossyScale x and z of 1, the scale is (2, 4).
		Board.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(Tiles_X*gameObject.transform.lossyScale.x/resolution, Tiles_Y*gameObject.transform.lossyScale.z);
		OuterBoard.transform.GetComponent<MeshFilter> ().sharedMesh = GameManager.Instance.OuterBoard [PlayerPrefs.GetInt("BoardSelectedNo")].Mesh;

		// Outer Board
		OuterBoard.transform.GetComponent<Renderer>().material.mainTexture = GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Outer_Board_Texture;
		OuterBoard.transform.GetComponent<Renderer>().material.color = GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Outer_Board_Color;
		float Tiles_X_ = GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Tiles_X;
		float Tiles_Y_ = GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Tiles_y;
		var resolution_ = (float)GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Outer_Board_Texture.width / GameManager.Instance.OuterBoard [PlayerPrefs.GetInt ("BoardSelectedNo")].Outer_Board_Texture.height;
		// Same tiling formula as the inner board, fed with the outer board entry's values.
		OuterBoard.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(Tiles_X_*gameObject.transform.lossyScale.x/resolution_, Tiles_Y_*gameObject.transform.lossyScale.z);


        // The powder mesh and net color come from the OuterBoard entry rather than a separate
        // array.
        Powder_Board.transform.GetComponent<MeshFilter>().sharedMesh = GameManager.Instance.OuterBoard[PlayerPrefs.GetInt("BoardSelectedNo")].PowderMesh;
        Net_Board.transform.GetComponent<Renderer>().material.color = GameManager.Instance.OuterBoard[PlayerPrefs.GetInt("BoardSelectedNo")].Net_Color;

        // Design
        Design.transform.GetComponent<MeshFilter>().sharedMesh = GameManager.Instance.BoardDesign [PlayerPrefs.GetInt ("BoardSelectedNo")].Mesh;
		Design.transform.GetComponent<Renderer> ().material.mainTexture = GameManager.Instance.BoardDesign [PlayerPrefs.GetInt ("BoardSelectedNo")].Design_Texture;
		Design.transform.GetComponent<Renderer>().material.color  = GameManager.Instance.BoardDesign [PlayerPrefs.GetInt ("BoardSelectedNo")].Design_Color;

	}

    public void GameOverCount()
    {
        for (int i = 0; i < RemovedPlayer1TokenList.Count; i++)
        {
            // Coins are classified by a substring of the GameObject name; a name with none of the
            // three markers adds nothing.
            if (RemovedPlayer1TokenList[i].gameObject.name.Contains("Coin_Black"))
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first recorded game
                // starts each total from zero.
                PlayerPrefs.SetInt("P1BlackCoins", PlayerPrefs.GetInt("P1BlackCoins") + 1);
            }
            if (RemovedPlayer1TokenList[i].gameObject.name.Contains("Coin_White"))
            {
                PlayerPrefs.SetInt("P1WhiteCoins", PlayerPrefs.GetInt("P1WhiteCoins") + 1);
            }
            if (RemovedPlayer1TokenList[i].gameObject.name.Contains("Coin_Queen"))
            {
                PlayerPrefs.SetInt("P1QueenCoins", PlayerPrefs.GetInt("P1QueenCoins") + 1);
            }
        }

        // Player 2's removed tokens go into the separate P2 keys by the same name matching.
        for (int i = 0; i < RemovedPlayer2TokenList.Count; i++)
        {
            if (RemovedPlayer2TokenList[i].gameObject.name.Contains("Coin_Black"))
            {
                PlayerPrefs.SetInt("P2BlackCoins", PlayerPrefs.GetInt("P2BlackCoins") + 1);
            }
            if (RemovedPlayer2TokenList[i].gameObject.name.Contains("Coin_White"))
            {
                PlayerPrefs.SetInt("P2WhiteCoins", PlayerPrefs.GetInt("P2WhiteCoins") + 1);
            }
            if (RemovedPlayer2TokenList[i].gameObject.name.Contains("Coin_Queen"))
            {
                PlayerPrefs.SetInt("P2QueenCoins", PlayerPrefs.GetInt("P2QueenCoins") + 1);
            }
        }
    }
}
