using UnityEngine;
using UnityEngine.UI;

public class Statystyki : MonoBehaviour
{
	public float time = 0;
	public int proby = 0;
	public int jumpy = 0 ;
	public int lewoPrawo = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates real frame time from when this component starts updating, never reset here.
        time = time + Time.deltaTime;
    }
	
	
	public string getTime()
	{
		// Whole minutes, then seconds padded to two digits; 125.7 seconds shows as "2:05".
		return string.Format("{0:#0}:{1:00}",Mathf.Floor(time/60),Mathf.Floor(time)%60);
	}
	
	public int getproby()
	{
		return proby;
	}
	
	public int getHowManyJump()
	{
		return jumpy;
	}
	
	public int getHowManyLeftRight()
	{
		return lewoPrawo;
	}
	
	
}
