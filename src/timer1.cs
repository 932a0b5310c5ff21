/*
 * Background stopwatch: Start stamps departure and runs a worker thread that busy-loops, logging
 * each pass, until elapsed seconds plus one exceed 20, and then aborts its own thread, as destroying
 * the object does too. It uses the same IsDone locking as impresscallthread but sends no report
 * and touches no ads.
 */
using UnityEngine;
using System.Threading;
using System;

public class timer1 : MonoBehaviour 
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
		
		while(time <=20)
			{
				arrival = DateTime.Now;
				// With 19,500 ms elapsed, time becomes 19.5 and then 20.5, which exceeds 20 and
				// ends the loop.
				time = Math.Round((arrival- departure).TotalMilliseconds); 
				time = time/1000;
				time++;
				Debug.Log("second "+ time);
				
			}
		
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
