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
			
		    // Always waits time[0] seconds whatever number holds; each call starts its own timer.
		    StartCoroutine (this.timer (this.time [0]));
		}

		IEnumerator timer(int time){
			yield return new WaitForSeconds (time);
			SceneManager.LoadSceneAsync (1);
		}
				
	}

}
