/*
 * Measures running time as level time since StartTimer minus paused time. While the timer is
 * paused or not started, the getters return the last computed value; Toggle reports each timeDelay
 * interval set by SetTimeDuration.
 */
using UnityEngine;
   public class Timer : MonoBehaviour
   {		
	public bool isStarted=false;
	public bool isPaused=false;

	private double start=-1;
	private double startTime = -1;
	private double seconds = -1;
	private double start_paused_seconds = -1;
	private double paused_seconds = -1;
	private float timeDelay;
	
	public void reset ()
	{
		isStarted=false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused=false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}
	public void Stop()
	{
		reset();
		isPaused=false;
		isStarted=false;
	}
	public void StartTimer()
	{
		if(isStarted)
		{
			return;
		}
		else
		{
			reset();
			startTime = 0;
			start = Time.timeSinceLevelLoad;	
			isStarted=true;
			isPaused=false;
			return;
		}
	}
	public void pause ()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume()
	{
		isPaused = false;
		// Accumulates the pause length, which the getters subtract; this expects pause to have set
		// start_paused_seconds first.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}
	public void SetTimeDuration(float t)
	{
		timeDelay=t;
	}
	
	/// <summary>
	/// A later start means a shorter elapsed time; if start passes the current time, reset clears
	/// isStarted, which stops the timer.
	/// </summary>
	public void Increment(float t)
	{
		start+=t;
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	
	public void Decrement(float t)
	{
		start-=t;
		if(start<0)
		{
			reset();
		}
	}
	
	public int GetElapsedTime()
	{
		if(!isPaused && isStarted)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;	
			return (int)seconds;
		}
		else
		{
			return (int)seconds;
		}
	}
	public float GetElapsedSeconds ()
	{
		if(!isPaused && isStarted)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;	
			return (float)seconds;
		}
		else
		{
			return (float)seconds;
		}
	}
	public bool Toggle()
	{
		if(!isPaused && isStarted)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;	
			// Example: with timeDelay 2, startTime 3 and seconds 5.3, the difference 2.3 is at
			// least 2, so it fires, and the next tick needs seconds of 7.3 or more.
			if(seconds - startTime >= timeDelay)
			{
				startTime = seconds;	
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}
}
