/*
 * Shows one star per level from saved attempt counts. medalsLoad scans levels 1 to 100. For each
 * level with an allAttempts key and an interactable Level button, it points the three star fields
 * at that button's first three children, maps the count to a medal name and calls medalSave.
 * medalSave stores that name under medals plus the level and turns on the matching star. The star
 * fields are shared state, so medalSave depends on medalsLoad having set them for the same level
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class medalsManager : MonoBehaviour {

    /// <summary>
    /// Overwritten for each unlocked level in medalsLoad; medalSave activates whichever objects
    /// they point to at that moment.
    /// </summary>
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    public string currentMedal;
    public string previousMedal;
    public bool hasMedalRun;


    void Start () {

    }

    void Update () {
    }
    
    public void medalsLoad () {

       for (int a = 1; a <=100; a++) { 
        if(PlayerPrefs.HasKey ("allAttempts"+ a)) {
            GameObject levelmedal = GameObject.Find("Level" + a);

            // Locked levels, and cards on a hidden page, are skipped; star references are taken
            // only from unlocked buttons.
            if(levelmedal != null && levelmedal.GetComponent<Button>().interactable){
                
                star1 = levelmedal.transform.GetChild(0).gameObject;
                star2 = levelmedal.transform.GetChild(1).gameObject;
                star3 = levelmedal.transform.GetChild(2).gameObject;
                print("childGameObjcet");
                                
                // Attempts 0 to 2 give Bronze, 3 gives Silver and 4 to 7 give Gold. Any other
                // count, such as 8, saves nothing and shows no star.
                if (PlayerPrefs.GetInt ("allAttempts" + a) == 0) {
                    medalSave("Bronze",a);

                }else if (PlayerPrefs.GetInt ("allAttempts" + a) == 1)
                    medalSave("Bronze" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 2)
                    medalSave("Bronze" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 3)
                    medalSave("Silver" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 4)
                    medalSave("Gold" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 5)
                    medalSave("Gold" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 6)
                    medalSave("Gold" , a);

                else if (PlayerPrefs.GetInt ("allAttempts" + a) == 7)
                    medalSave("Gold" , a);
                }

        }
        }
    }

    public void medelLoad(){
               
    }

    /// <summary>
    /// The first call for a level stores the medal, then shows its star as any later call does.
    /// </summary>
    public void medalSave(string str, int i){

        // An existing medal is overwritten with the new name, so a stored Gold becomes Bronze if
        // the attempt count now maps to Bronze.
        if (PlayerPrefs.HasKey ("medals" + i)){ // key bul.
            Debug.Log ("key found" + str); 

            string t;

                if(str == "Bronze"){
                    Debug.Log ("0");
                    PlayerPrefs.SetString("medals" + i, str);

                }else if(str == "Silver"){
                    Debug.Log ("1");
                    PlayerPrefs.SetString("medals" + i, str);

                }else if(str == "Gold"){
                    Debug.Log ("2");
                    PlayerPrefs.SetString("medals" + i, str);
                }
                t = PlayerPrefs.GetString("medals" + i);
                Debug.Log ("medal set is "+ t);

                // One star per call: Bronze turns on star1, Silver star2, Gold star3, and any
                // other name turns on none.
                if(t == "Bronze")
                        star1.SetActive(true);
                
                else if(t == "Silver")
                        star2.SetActive(true);
                
                else if(t == "Gold")
                        star3.SetActive(true);
                
            

        }else { // key yok ise
            Debug.Log ("key NOT found");
            PlayerPrefs.SetString("medals" + i, str);
            string v;
            v = PlayerPrefs.GetString("medals" + i);
            Debug.Log ("medal set is "+ v);
            // The recursive call now finds the key and takes the first branch, so the recursion
            // goes only one level deep.
            medalSave(str, i);

         }  
   
        
    }
}
