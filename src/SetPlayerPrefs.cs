/*
 * Writes a fixed coin target and time limit for each of levels 1 to 100 into PlayerPrefs when the
 * component starts. Each level i gets three integer keys, NumberCoin{i}, Minute{i} and Second{i},
 * and the limit is the minutes plus the seconds. TimerScript later reads Minute and Second back
 * for the level it works out from the scene index, and TimeForLevelScript shows them to the
 * player. Start rewrites the whole table every time it runs, so any other value stored under these
 * keys is overwritten whenever this component starts.
 */
using UnityEngine;


public class SetPlayerPrefs : MonoBehaviour {



	// Use this for initialization
	void Start () {
		// i runs from 1 to 100 inclusive and each value matches exactly one branch below, so every
		// pass writes 300 keys; the key name is the prefix with i appended, giving NumberCoin1 up
		// to NumberCoin100.
		for(int i =1; i<=100;i++){
			if(i==1){
				// Level 1 asks for 6 coins within 0 minutes 50 seconds; TimerScript reads these
				// keys in the scene with index 3, because it subtracts 2 from the scene index.
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,50);
			}
			else if(i==2){
				// Level 2 asks for 7 coins within 1 minute 30 seconds, 90 seconds in total, and is
				// read in the scene with index 4.
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==3){
				// Level 3 keeps level 2's 7 coins but cuts the time by 10 seconds, to 1 : 20 or 80
				// seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==4){
				// Level 4 raises the target to 8 coins with the same 80 seconds as level 3.
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==5){
				// Level 5 keeps 8 coins and gives 90 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==6){
				// Level 6 drops back to 6 coins with 100 seconds, which TimeForLevelScript shows
				// as Complete Before 1 : 40.
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==7){
				// Level 7 asks for 9 coins in 90 seconds, the highest coin count up to this point.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==8){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==9){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==10){
				// Level 10 has the longest limit in the whole table, 1 : 50 or 110 seconds, for 8
				// coins.
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,50);
			}
			else if(i==11){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==12){
				// Level 12 needs only 5 coins, the lowest target used anywhere in the table,
				// within 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==13){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				// A Second value of 0 makes the limit exactly one minute; TimeForLevelScript does
				// not pad the seconds, so its label reads 1 : 0.
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==14){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==15){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==16){
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==17){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==18){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==19){
				// Level 19 wants 8 coins in 60 seconds, a tighter pace than level 4's 8 coins in
				// 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==20){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==21){
				// Level 21 asks for 9 coins in 90 seconds, the same pair as level 7.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==22){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==23){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==24){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==25){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==26){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==27){
				// Level 27 repeats level 12's values, 5 coins in 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==28){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==29){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==30){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==31){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==32){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==33){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==34){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==35){
				// Levels 34 and 35 have identical values, 6 coins in 60 seconds, but each branch
				// still writes its own three keys.
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==36){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==37){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==38){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==39){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==40){
				// Level 40 asks for 9 coins in only 60 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==41){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==42){
				// Levels 42, 43 and 44 all repeat 6 coins in 60 seconds under their own keys.
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==43){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==44){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==45){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==46){
				// Level 46 sets Minute to 0, which gives a 50-second limit like level 1.
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,50);
			}
			else if(i==47){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==48){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==49){
				// Level 49 wants 8 coins in 55 seconds; it is one of four limits that are not a
				// multiple of 10 seconds, the others being levels 76, 77 and 79.
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,55);
			}
			else if(i==50){
				// Level 50 asks for 9 coins in 100 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==51){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==52){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==53){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==54){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==55){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==56){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==57){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==58){
				// Levels 57 and 58 share 9 coins in 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==59){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==60){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==61){
				// Level 61 is the first level to ask for 10 coins, within 70 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,10);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==62){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==63){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==64){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==65){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==66){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==67){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==68){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==69){
				// Level 69 asks for 5 coins in 60 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==70){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==71){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==72){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==73){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==74){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==75){
				// Level 75 asks for 11 coins, the largest target in the table, within 90 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,11);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==76){
				// Levels 76 to 79 all set Minute to 0; level 76 gives 5 coins in 25 seconds, the
				// shortest limit in the table, shown as Complete Before 0 : 25.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,25);
			}
			else if(i==77){
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,25);
			}
			else if(i==78){
				// Level 78 wants 5 coins in 30 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==79){
				// Level 79 wants 7 coins in 35 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,35);
			}
			else if(i==80){
				// Level 80 goes back above a minute, with 10 coins in 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,10);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==81){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==82){
				// Level 82 wants 5 coins in 50 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,0);
				PlayerPrefs.SetInt("Second"+i,50);
			}
			else if(i==83){
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==84){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==85){
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==86){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==87){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==88){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==89){
				PlayerPrefs.SetInt("NumberCoin"+i,8);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==90){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,0);
			}
			else if(i==91){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==92){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==93){
				// Level 93 wants 5 coins in 70 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==94){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==95){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,40);
			}
			else if(i==96){
				PlayerPrefs.SetInt("NumberCoin"+i,7);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==97){
				PlayerPrefs.SetInt("NumberCoin"+i,6);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,10);
			}
			else if(i==98){
				// Level 98 wants 9 coins in 80 seconds.
				PlayerPrefs.SetInt("NumberCoin"+i,9);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
			else if(i==99){
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,30);
			}
			else if(i==100){
				// Level 100 is the last branch the loop reaches, 5 coins in 80 seconds, and
				// TimerScript would read it in the scene with index 102.
				PlayerPrefs.SetInt("NumberCoin"+i,5);
				PlayerPrefs.SetInt("Minute"+i,1);
				PlayerPrefs.SetInt("Second"+i,20);
			}
		}
	
	}
}
