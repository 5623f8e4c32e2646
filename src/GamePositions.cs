/*
 * Supplies hard-coded spawn data for three areas and switches on a random subset of coins. The
 * three Pos methods each map an index to a fixed world position, and the matching Dir methods
 * return a number for the same index. Index 1 to 6 picks a listed entry, and any other index falls
 * to the default entry. EnableCoins consumes the coins list as it goes, so a second call only
 * chooses from the coins left over.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePositions : MonoBehaviour {

    /// <summary>
    /// Pool of coins not yet enabled; EnableCoins removes each coin it picks, so the list shrinks
    /// for the life of this component.
    /// </summary>
    public List<GameObject> coins;

    /// <summary>
    /// Picks count distinct coins at random, since each pick leaves the pool. count must not exceed
    /// coins.Count, because once the list is empty coins[0] is out of range and throws.
    /// </summary>
    public void EnableCoins(int count) {
        for (int i = 0; i < count; i++) {
            // The integer overload of Random.Range excludes its maximum, so r always lands in 0 to
            // Count-1 of the current, already shortened list.
            int r = Random.Range(0, coins.Count);
            coins[r].SetActive(true);
            // Removing the picked coin stops the same coin from being chosen twice, e.g. 5 coins
            // and count 3 leaves 2 in the list.
            coins.Remove(coins[r]);
        }
    }

    /// <summary>
    /// Any index outside 1 to 6, including 0 or negatives, returns the default position.
    /// </summary>
    public Vector3 DesertPos(int i) {
        switch (i) {
            case 1:
                return new Vector3(371.27f, 13.68f, 501.37f);       
            case 2:
                return new Vector3(332.35f, 13.69f, 533.91f);      
            case 3:
                return new Vector3(349.2f, 11.49f, 580.39f);
            case 4:
                return new Vector3(408.03f, 15.82f, 614.34f);
            case 5:
                return new Vector3(459.69f, 10.74f, 583.31f);
            case 6:
                return new Vector3(365.36f, 12.73f, 522.27f);
            default:
                return new Vector3(317.19f, 8.43f, 556.97f);
        }
    }
    /// <summary>
    /// Gives the value paired with DesertPos for the same index, with the default case paired to
    /// DesertPos's default.
    /// </summary>
    public float DesertDir(int i) {
        switch (i) {
            case 1:
                return 0;
            case 2:
                return 17;
            case 3:
                return 128;
            case 4:
                return 175;
            case 5:
                return 260;
            case 6:
                return 29;
            default:
                return 32;
        }
    }

    /// <summary>
    /// Uses the same index scheme as DesertPos: 1 to 6 listed, anything else takes the default.
    /// </summary>
    public Vector3 RocksPos(int i) {
        switch (i) {
            case 1:
                return new Vector3(114.06f, 4.39f, 246.07f);
            case 2:
                return new Vector3(184.44f, 36.83f, 166.52f);
            case 3:
                return new Vector3(300.32f, 7.26f, 116.89f);
            case 4:
                return new Vector3(323.81f, 8.94f, 281.31f);
            case 5:
                return new Vector3(228.09f, 3.49f, 305.08f);
            case 6:
                return new Vector3(267.62f, 17.5f, 247.53f);
            default:
                return new Vector3(336.53f, 9.82f, 321.99f);
        }
    }
    /// <summary>
    /// Paired with RocksPos by index.
    /// </summary>
    public float RocksDir(int i) {
        switch (i) {
            case 1:
                return 41;
            case 2:
                return 32;
            case 3:
                return 23;
            case 4:
                return 278;
            case 5:
                return 315;
            case 6:
                return 290;
            default:
                return 211;
        }
    }

    /// <summary>
    /// Uses the same index scheme as DesertPos, for the village positions.
    /// </summary>
    public Vector3 VillagePos(int i) {
        switch (i) {
            case 1:
                return new Vector3(180.84f, 13.42f, 207.67f);
            case 2:
                return new Vector3(222.44f, 17.62f, 299.86f);
            case 3:
                return new Vector3(141.37f, 19.83f, 322.17f);
            case 4:
                return new Vector3(75.93f, 19.82f, 265.97f);
            case 5:
                return new Vector3(140.38f, 18.94f, 162.62f);
            case 6:
                return new Vector3(224.12f, 24.04f, 196.63f);
            default:
                return new Vector3(232.55f, 18.5f, 293.11f);
        }
    }
    /// <summary>
    /// Paired with VillagePos by index.
    /// </summary>
    public float VillageDir(int i) {
        switch (i) {
            case 1:
                return 339;
            case 2:
                return 230;
            case 3:
                return 201;
            case 4:
                return 118;
            case 5:
                return 27;
            case 6:
                return 13;
            default:
                return 266;
        }
    }
}
