/*
 * Shows the logo objects one at a time, each for its time entry in seconds, with Skip advancing
 * early.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MelviTor{
	public class Logo : MonoBehaviour {
		[SerializeField] private GameObject[] logo;
		[SerializeField] private int number;
		[SerializeField] private int[] time;

		public void Skip(){
			number++;
			Next ();
		}
		
		void Start () {
			this.Next ();
		}

		void Next () {
			
		    // Shows each logo for its time or till Skip, then loads scene 1 once.
		    StopAllCoroutines ();
		    for (int i = 0; i < logo.Length; i++)
		        logo [i].SetActive (i == number);
		    if (number < logo.Length)
		        StartCoroutine (this.timer (this.time [number]));
		    else if (number == logo.Length)
		        SceneManager.LoadSceneAsync (1);
		}

		/// <summary>
		/// The timer calls Skip when it ends; Next stops all coroutines first, so a manual Skip
		/// cancels the pending timer rather than advancing twice.
		/// </summary>
		IEnumerator timer(int time){
			yield return new WaitForSeconds (time);
			Skip ();
		}
				
	}

}
