/*
 * Shows a random background from sptr, which needs at least one sprite, then starts an async load
 * of the scene index saved under the key scenenumeber, replacing the inspector default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using MelviTor.Tools.SaveSystem;

namespace MelviTor{
	public class LoadSceneManager : MonoBehaviour {
		[SerializeField] private int scenenumeber = 2;
		[SerializeField] private Text LoadProgress;
		[SerializeField] private Sprite[] sptr;

		private AsyncOperation async;
		public Image loadingBar, bg;
		void Start () {
			this.bg.sprite = sptr [Random.Range (0, sptr.Length)];
			scenenumeber = MelviTorSave.GetInt ("scenenumeber");
	        SceneManager.LoadSceneAsync (scenenumeber);
		}
	}
}
