/*
 * Sends a 60-second ad impression report from a background thread. Start destroys the shared
 * banner, stamps departure and starts a worker that spins, storing elapsed seconds plus one in
 * time, until that value passes 60. The worker then calls ImpressionViewAPI(60) and aborts its own
 * thread; destroying the object aborts it too. IsDone is read and written under m_Handle's lock.
 */
using System;
using System.Threading;
using UnityEngine;


public class impresscallthread : MonoBehaviour
{
	  private bool m_IsDone = false;
	 	private object m_Handle = new object();
	private Thread m_Thread;
	 public bool IsDone
      {
          get
          {
              lock (m_Handle)
              {
                  return m_IsDone;
              }
          }
          set
          {
              lock (m_Handle)
              {
                  m_IsDone = value;
              }
          }
      }
	
	private DateTime departure;  private DateTime arrival; public double time;
	
	public virtual void Start ()
	{
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		Debug.Log("hey in start threadding");
		departure = DateTime.Now;		
	    m_Thread = new Thread(Run);
	    m_Thread.Start();
	}
	
	public virtual void Abort ()
	{
		m_Thread.Abort ();
	}
	
	void OnDestroy ()
	{
		Abort ();
	}
	
	protected virtual void ThreadFunction ()
	{
		Debug.Log("hey in thread");
		while(time <=60)
			{
				arrival = DateTime.Now;
				// Example: 59,001 ms becomes 59.001, then 60.001 after the increment, which ends
				// the loop. The report therefore fires just after 59 s of wall-clock time,
				// unaffected by Time.timeScale.
				time = Math.Round((arrival- departure).TotalMilliseconds); 
				time = time/1000;
				time++;
				
			}
		Debug.Log ("in threadding 60 sec");
		GoogleMobileAdsDemoScript.admob.ImpressionViewAPI(60);
		Abort ();
	}
	
	protected virtual void OnFinished ()
	{}
	
	 private void Run()
      {
          try { ThreadFunction(); }
          finally { IsDone = true; }
      }
}
