/*
 * Pools obstacles, pickups and powerups and places them ahead of the player along the z axis.
 * Awake sizes the pools and sets spacing values. Start then fills every pool with deactivated
 * instances. Update, every spawnDelay seconds during play, calls SpawnRandomObstacles and then
 * SpawnPickups. Each placement method claims pool slots by finding instances whose GameObject is
 * inactive, activating them and moving them into place, so an inactive instance marks a free slot.
 * The spawnPos field is shared scratch state: each placement method overwrites it, and the powerup
 * methods start from whatever value the last obstacle placement left there.
 */
using UnityEngine;

public class ObstacleSpawn : MonoBehaviour{
	public Transform player;
	public Transform obsAlcohol;
	public Transform obsBabies;
	public Transform obsDrugs;
	public Transform pickups;
	public Transform pickupsB;
	public Transform pickupsC;
	public Transform pickupsD;
	public Transform pickupsF;
	public Transform protection;
	public Transform blast;
	public Transform ghost;
	
	public Transform[] obstacle1Array;
	public Transform[] obstacle2Array;
	public Transform[] obstacle3Array;
	/// <summary>
	/// The pickup pools are static, so they belong to the class rather than to one spawner, and
	/// each Awake assigns new arrays to them.
	/// </summary>
	public static Transform[] pickupArray;
	public static Transform[] pickupArrayB;
	public static Transform[] pickupArrayC;
	public static Transform[] pickupArrayD;
	public static Transform[] pickupArrayF;
	public Transform[] protectionArray;
	public Transform[] blastArray;
	public Transform[] ghostArray;
	
	public static bool alcRespawn;
	public static bool babiesRespawn;
	
	/// <summary>
	/// Pool size for each obstacle pool and pickup pool. It is set to 40 in Awake before any array
	/// is allocated.
	/// </summary>
	public static int obstacleNum;
	public int obsChain;
	/// <summary>
	/// Counts how many more spawn ticks keep the current obstacleType. SpawnRandomObstacles draws a
	/// new type only when this is zero.
	/// </summary>
	public int chainCounter;
	public int obstacleType;
	/// <summary>
	/// Seconds between spawn ticks, compared against spawnTimer in Update.
	/// </summary>
	public static float spawnDelay;
	public float spawnTimer;
	public float pickupTimer;
	public int obsDistanceFromPlayer;
	
	/// <summary>
	/// Every placement method writes this before use. After a call it holds the last position
	/// computed, which may be one step past the last placed item.
	/// </summary>
	public Vector3 spawnPos;
	public float babyPos;
	public float drugsPos;
	public float alcPos;
	public static float pickupPos;
	// Use this for initialization
	public virtual void Awake () {
		// Awake runs before Start, so the arrays must be allocated here for Start's fill loops to
		// index them. Each obstacle and pickup pool gets 40 slots, and each powerup pool gets 5.
		obstacleNum = 40;
		obstacle1Array = new Transform[obstacleNum];
		obstacle2Array = new Transform[obstacleNum];
		obstacle3Array = new Transform[obstacleNum];
		pickupArray = new Transform[obstacleNum];
		pickupArrayB = new Transform[obstacleNum];
		pickupArrayC = new Transform[obstacleNum];
		pickupArrayD = new Transform[obstacleNum];
		pickupArrayF = new Transform[obstacleNum];
		protectionArray = new Transform[5];
		blastArray = new Transform[5];
		ghostArray = new Transform[5];
		
		alcRespawn = false;
		babiesRespawn = false;
		
		obsChain = 0;
		chainCounter = 0;
		obstacleType = 0;
		spawnDelay = 2f;
		spawnTimer = 0;
		
		drugsPos = 0;
		babyPos = -1.5f;
		alcPos = 0.5f;
		pickupPos = -1.9f;
		pickupTimer = 3f;
		// Obstacles and pickups appear this many units ahead of the player's z.
		obsDistanceFromPlayer = 360;
	}
	
	public virtual void Start () {
		//instantiate an array of obstacles for Alcohol
		for(int j = 0; j < obstacleNum; j++){
			// Parked far away at (-100,-100,-100) and deactivated, so the spawn methods treat the
			// slot as free.
			obstacle1Array[j] = (Transform) Instantiate(obsAlcohol, new Vector3(-100,-100,-100), Quaternion.identity);
			obstacle1Array[j].gameObject.active = false;
		}
		
		//instantiate an array of obstacles for Babies
		for(int k = 0; k < obstacleNum; k++){
			obstacle2Array[k] = (Transform) Instantiate(obsBabies, new Vector3(-100,-100,-100), Quaternion.identity);
			// eulerAngles returns a Vector3 struct copy. It is read, changed and written back to
			// turn each baby 180 degrees about y.
			Vector3 currentRotation = obstacle2Array[k].eulerAngles;
			currentRotation.y = 180;
			obstacle2Array[k].eulerAngles = currentRotation;
			// SetActiveRecursively deactivates the children as well as the root.
			obstacle2Array[k].gameObject.SetActiveRecursively(false);
		}
		//instantiate an array of obstacles for Drugs
		for(int l = 0; l < obstacleNum; l++){			
			obstacle3Array[l] = (Transform) Instantiate(obsDrugs, new Vector3(-100,-100,-100), Quaternion.identity);
			
			obstacle3Array[l].gameObject.active = false;
		}
		//instantiate numerous pickups
		for(int m = 0; m < obstacleNum; m++){
			pickupArray[m] = (Transform) Instantiate(pickups, new Vector3(-100,-100,-100), Quaternion.identity);
			
			pickupArray[m].gameObject.active = false;
		}
		//instantiate pickups for protection
		for(int n = 0; n < 5; n++){
			protectionArray[n] = (Transform) Instantiate(protection, new Vector3(-100,-100,-100), Quaternion.identity);
			
			protectionArray[n].gameObject.active = false;
		}
		//instantiate pickups for blasts
		for(int o = 0; o < 5; o++){
			blastArray[o] = (Transform) Instantiate(blast, new Vector3(-100,-100,-100), Quaternion.identity);
			
			blastArray[o].gameObject.active = false;
		}
		//instantiate pickups for ghost
		for(int p = 0; p < 5; p++){
			ghostArray[p] = (Transform) Instantiate(ghost, new Vector3(-100,-100,-100), Quaternion.identity);
			
			ghostArray[p].gameObject.active = false;
		}
		
		for(int q = 0; q < obstacleNum; q++){
			pickupArrayB[q] = (Transform) Instantiate(pickupsB, new Vector3(-100,-100,-100), Quaternion.identity);
			
			pickupArrayB[q].gameObject.active = false;
		}
		
		for(int r = 0; r < obstacleNum; r++){
			pickupArrayC[r] = (Transform) Instantiate(pickupsC, new Vector3(-100,-100,-100), Quaternion.identity);
			
			pickupArrayC[r].gameObject.active = false;
		}
		
		for(int s = 0; s < obstacleNum; s++){
			pickupArrayD[s] = (Transform) Instantiate(pickupsD, new Vector3(-100,-100,-100), Quaternion.identity);
			
			pickupArrayD[s].gameObject.active = false;
		}
		
		for(int t = 0; t < obstacleNum; t++){
			pickupArrayF[t] = (Transform) Instantiate(pickupsF, new Vector3(-100,-100,-100), Quaternion.identity);
			
			pickupArrayF[t].gameObject.active = false;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// The timer keeps growing while the game is not in play or the tutorial is on, so the
		// first eligible frame spawns at once. It is reset to zero rather than reduced by
		// spawnDelay, so leftover time is dropped. With spawnDelay 2 at 60 fps, a tick fires about
		// every 120 frames.
		spawnTimer += Time.deltaTime;
		if(spawnTimer >= spawnDelay && InGameUI.gameState == GameState.Game && MenuGUI.tutorial == 0){
			SpawnRandomObstacles();
			SpawnPickups();
			spawnTimer = 0;
		}
	}
	
	public virtual void SpawnRandomObstacles(){
		bool powerSpawn = false;
		int b;
		// Integer Random.Range excludes the upper bound. So b is 1..3, and a powerup comes on one
		// tick in three on average. obstacleType below is likewise 1..9.
		b = Random.Range(1,4);
		if(b ==1) powerSpawn = true;
		if(chainCounter == 0) obstacleType = Random.Range(1,10);
		switch(obstacleType){
		case 1:
			//spawn alcohol bunch
			SpawnAlcohol();
			// The case sets the chain length only on a fresh pick. For example, a draw of 5 is
			// decremented to 4 at the end of this call. The pattern then repeats on the next four
			// ticks until the counter returns to 0, giving five ticks of the same pattern.
			if(chainCounter == 0) chainCounter = Random.Range(3,15);
			break;
		case 2:
			//spawn alcohol line dashes
			LineAlcohol();
			if(chainCounter == 0) chainCounter = Random.Range(1,5);
			break;
		case 3:
			//spawn alcohol line no holes
			LineHoleAlcohol();
			if(chainCounter == 0) chainCounter = Random.Range(6,11);
			break;
		case 4:
			//spawn babies bunch
			SpawnBabies();
			if(chainCounter == 0) chainCounter = Random.Range(3,12);
			break;
		case 5:
			//spawn babies line dashes
			LineBabies();
			if(chainCounter == 0) chainCounter = Random.Range(1,6);
			break;
		case 6:
			//spawn babies line no holes
			LineHoleBabies();
			if(chainCounter == 0) chainCounter = Random.Range(6,11);
			break;
		case 7:
			//spawn drugs bunch
			SpawnDrugs();
			if(chainCounter == 0) chainCounter = Random.Range(4,11);
			break;
		case 8:
			//spawn drugs line dashes
			LineDrugs();
			if(chainCounter == 0) chainCounter = Random.Range(1,11);
			break;
		case 9:
			//spawn drugs line no holes
			LineHoleDrugs();
			if(chainCounter == 0) chainCounter = Random.Range(6,16);
			break;
		}
		// Runs after the obstacle placement, so the powerup starts from the spawnPos that the
		// pattern just left.
		if(powerSpawn) SpawnPowerup();
		chainCounter--;
	}
	public virtual void SpawnPickups(){
		int cap = 20;
		float xInt;
		xInt = Random.Range(0.5f, 1.5f);
		int i = 0;
		int pickingType;
		// pickingType is 0..4. It picks one of the five pickup pools and how many pickups to lay
		// out from it.
		pickingType = Random.Range(0,5);
		
		spawnPos.x = -5f;
		spawnPos.y = pickupPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		switch (pickingType){
		case 0:
			PassPickupsArray(pickupArray, 15);
			break;
		case 1:
			PassPickupsArray(pickupArrayB, cap);
			break;
		case 2:
			PassPickupsArray(pickupArrayC, cap);
			break;
		case 3:
			PassPickupsArray(pickupArrayD, 15);
			break;
		case 4:
			PassPickupsArray(pickupArrayF, 15);
			break;
		default:break;
		}
	} 
	public virtual void PassPickupsArray(Transform[] grades, int amount){
		int j;
		j = 0;
		int turnAround = 0;
		// Lays out pickups as a trail 10 units apart in z. The trail zigzags in x between about
		// -7.7 and 7.7, one unit per pickup, starting from a random x.
		spawnPos.x = Random.Range(-7.7f,7.7f);
		spawnPos.y = pickupPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		j = 0;
		// Only the first amount slots of grades are examined. Active slots in that range reduce
		// how many pickups are placed; they are not replaced by later free slots.
		for(int i = 0; i < amount; i++){
			
			if(grades[i] != null){
				if(grades[i].gameObject.active == false){
					grades[i].gameObject.active = true;
					
					// All four checks run in order for each pickup. For example, starting at x 7.2
					// while rising: x becomes 8.2, which flips turnAround to 1, and the third
					// check brings it back to 7.2. So this pickup lands at 7.2 and the next at
					// 6.2.
					if(turnAround == 0 && spawnPos.x <= 7.7f) spawnPos.x = spawnPos.x + 1.0f;
					if(turnAround == 0 && spawnPos.x >= 7.7f) turnAround = 1;
					if(turnAround == 1 && spawnPos.x >= -7.7f) spawnPos.x = spawnPos.x - 1.0f;
					if(turnAround == 1 &&spawnPos.x <= -7.7f) turnAround = 0;
					spawnPos.z = spawnPos.z + 10f;
					grades[i].transform.position = spawnPos;
					j++;
				}
			}
			else{ Debug.Log("grades array not fully activated");}
			// j reaches amount only when every examined slot was free.
			if(j >=amount)  {j = 0; break;}
		}
	}
	
	public virtual void SpawnAlcohol(){
		// cap is 2 or 3, placed as a diagonal bunch. Each obstacle steps 2 right and 3 nearer the
		// player, starting from the player's x. For example, cap 3 with the player at x 0, z 100
		// gives (2, 0.5, 457), (4, 0.5, 454) and (6, 0.5, 451).
		int cap = Random.Range(2,4);
		int i;
		i = 0;
		spawnPos.x = player.transform.position.x;
		spawnPos.y = alcPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle1Array[j] != null){
				if(obstacle1Array[j].gameObject.active == false){
					obstacle1Array[j].gameObject.active = true;
					spawnPos.x +=2f;
					spawnPos.z -=3f;
					obstacle1Array[j].transform.position = spawnPos;
					RandVelocity(obstacle1Array[j]);
					i++;
				}
			}
			else {obstacle1Array[j] = (Transform) Instantiate(obsAlcohol, spawnPos, Quaternion.identity); }
			if(i >= cap){i = 0;	break;}
		}
	}
	
	public virtual void SpawnBabies(){
		int cap = Random.Range(2,4);
		float xInt;
		xInt = Random.Range(0.5f, 1.5f);
		int i;
		i = 0;
		spawnPos.x = player.transform.position.x;
		spawnPos.y = babyPos;
		// Unlike the alcohol bunch, the babies and drugs bunches start 150..199 units ahead
		// instead of at obsDistanceFromPlayer.
		spawnPos.z = player.transform.position.z + Random.Range(150,200);
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle2Array[j] != null){
				if(obstacle2Array[j].gameObject.active == false){
					obstacle2Array[j].gameObject.active = true;
					spawnPos.x +=2f;
					spawnPos.z -=3f;
					obstacle2Array[j].transform.position = spawnPos;
					RandVelocity(obstacle2Array[j]);
					i++;
				}
			}
			else {obstacle2Array[j] = (Transform) Instantiate(obsBabies, spawnPos, Quaternion.identity); }
			if(i >= cap) {i = 0; break;}
		}
	}
	
	public virtual void LineAlcohol(){
		int cap = 6;
		float xInt = 0.7f;
		int i;
		i = 0;
		// Six obstacles are placed 3.3 apart from x -8.1, at -8.1, -4.8, -1.5, 1.8, 5.1 and 8.4,
		// forming a row across. Velocity is zeroed so they hold the row, unlike bunches, which get
		// RandVelocity.
		spawnPos.x = -8.1f;
		spawnPos.y = alcPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			// In the line patterns, null slots are passed over rather than refilled.
			if(obstacle1Array[j] != null && obstacle1Array[j].gameObject.active == false){
				obstacle1Array[j].gameObject.active = true;
				obstacle1Array[j].position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle1Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void LineHoleAlcohol(){
		int i;
		i = 0;
		int skip;
		skip = 0;
		int cap = 6;
		float xInt = 0.7f;
		
		// skip is 1..5. The skip-th obstacle placed is counted and then deactivated again. The row
		// therefore shows five obstacles with one gap, and that slot returns to the pool.
		skip = Random.Range(1,6);
		
		spawnPos.x = -8.1f;
		spawnPos.y = alcPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle1Array[j] != null && obstacle1Array[j].gameObject.active == false){
				obstacle1Array[j].gameObject.active = true;
				obstacle1Array[j].position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle1Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
				if(i == skip) obstacle1Array[j].gameObject.active = false;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void LineBabies(){
		int cap = 6;
		float xInt = 0.7f;
		int i;
		i = 0;
		spawnPos.x = -8.1f;
		spawnPos.y = babyPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle2Array[j] != null && obstacle2Array[j].gameObject.active == false){
				obstacle2Array[j].gameObject.active = true;
				obstacle2Array[j].transform.position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle2Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void LineHoleBabies(){
		int i;
		i = 0;
		int skip;
		skip = 0;
		int cap = 6;
		float xInt = 0.7f;
		
		// Same gap rule as the alcohol row, with skip 1..5.
		skip = Random.Range(1,6);
		
		spawnPos.x = -8.1f;
		spawnPos.y = babyPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle2Array[j] != null && obstacle2Array[j].gameObject.active == false){
				obstacle2Array[j].gameObject.active = true;
				obstacle2Array[j].transform.position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle2Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
				if(i == skip) obstacle2Array[j].gameObject.active = false;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void RandVelocity(Transform obstacle){
		// The x speed is 15..34. The second random value is used for both the y and z components.
		int randVelocityX = Random.Range(15,35);
		int randVelocityY = Random.Range(-10,-25);
		
		obstacle.transform.rigidbody.velocity = new Vector3(randVelocityX, randVelocityY, randVelocityY);
	}
	
	
	public virtual void SpawnDrugs(){
		int cap = Random.Range(2,4);
		float xInt;
		xInt = Random.Range(0.5f, 1f);
		int i;
		i = 0;
		spawnPos.x = player.transform.position.x;
		spawnPos.y = drugsPos;
		spawnPos.z = player.transform.position.z+ Random.Range(150,200);
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle3Array[j] != null){
				if(obstacle3Array[j].gameObject.active == false){
					obstacle3Array[j].gameObject.active = true;
					spawnPos.x +=2f;
					spawnPos.z -=3f;
					obstacle3Array[j].transform.position = spawnPos;
					RandVelocity(obstacle3Array[j]);
					i++;
				}
			}
			else {obstacle3Array[j] = (Transform) Instantiate(obsDrugs, spawnPos, Quaternion.identity); }
			if(i >= cap) {i = 0; break; }
		}
	}
	public virtual void LineDrugs(){
		int cap = 6;
		float xInt = 0.7f;
		int i;
		i = 0;
		spawnPos.x = -8.1f;
		spawnPos.y = drugsPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle3Array[j] != null && obstacle3Array[j].gameObject.active == false){
				obstacle3Array[j].gameObject.active = true;
				obstacle3Array[j].transform.position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle3Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void LineHoleDrugs(){
		int i;
		i = 0;
		int skip;
		skip = 0;
		int cap = 6;
		float xInt = 0.7f;
		
		// Here skip is 1..6, so the gap can also fall at the rightmost position, x 8.4.
		skip = Random.Range(1,7);
		
		spawnPos.x = -8.1f;
		spawnPos.y = drugsPos;
		spawnPos.z = player.transform.position.z + obsDistanceFromPlayer;
		
		i = 0;
		for(int j = 0; j < obstacleNum; j++){
			if(obstacle3Array[j] != null && obstacle3Array[j].gameObject.active == false){
				obstacle3Array[j].gameObject.active = true;
				obstacle3Array[j].transform.position = spawnPos;
				spawnPos.x +=3.3f;
				obstacle3Array[j].rigidbody.velocity = new Vector3(0,0,0);
				i++;
				if(i == skip) obstacle3Array[j].gameObject.active = false;
			}
			if(i >= cap){i = 0; break; }
		}
	}
	
	public virtual void SpawnProtection(){
		// Takes the first inactive of the five protection instances; if all five are active,
		// nothing is placed. x is random within ±8.5, and z is shifted by -20..19 from spawnPos.
		for(int i = 0; i < 5; i++){
			if(protectionArray[i].gameObject.active == false){
				Vector3 powerupPos = spawnPos;
				powerupPos.x = Random.Range(-8.5f,8.5f);
				powerupPos.z += Random.Range(-20,20);
				protectionArray[i].transform.position = powerupPos;
				protectionArray[i].gameObject.active = true;
				break;
			}	
		}
	}
	public virtual void SpawnBlast(){
		for(int i = 0; i < 5; i++){
			if(blastArray[i].gameObject.active == false){
				Vector3 powerupPos = spawnPos;
				powerupPos.x = Random.Range(-8.5f,8.5f);
				// The blast is placed 3..7 units nearer the player than spawnPos.
				powerupPos.z -= Random.Range(3,8);
				blastArray[i].transform.position = powerupPos;
				blastArray[i].gameObject.active = true;
				break;
			}	
		}
	}
	public virtual void SpawnGhost(){
		for(int i = 0; i < 5; i++){
			if(ghostArray[i].gameObject.active == false){
				Vector3 powerupPos = spawnPos;
				powerupPos.x = Random.Range(-8.5f,8.5f);
				// The ghost's z is shifted by -5..4 from spawnPos.
				powerupPos.z += Random.Range(-5,5);
				ghostArray[i].transform.position = powerupPos;
				ghostArray[i].gameObject.active = true;
				break;
			}	
		}
	}
	
	public virtual void SpawnPowerup(){
		// pick is 1..3, so each of the three powerup types is equally likely.
		int pick = Random.Range(1,4);
		switch(pick){
		case 1: SpawnProtection(); break;
		case 2: SpawnGhost(); break;
		case 3: SpawnBlast(); break;
		default: break;
		}
	}
}
