/*
 * Generic base for per-scene-type loaders. Subclasses write typed LoadScene and UnloadScene
 * coroutines; the untyped Load and Unload entry points cast the incoming object to T and return
 * the subclass's coroutine without running it. SceneType returns T.
 */
namespace uFrame.Kernel {
    using System;
	using System.Collections;

	public abstract class SceneLoader<T> : uFrameComponent, ISceneLoader where T : IScene
    {
		#region Main Methods
		protected abstract IEnumerator LoadScene(T scene, Action<float, string> progressDelegate);
		protected abstract IEnumerator UnloadScene(T scene, Action<float, string> progressDelegate);
		#endregion

        #region Extended Methods
        public virtual Type SceneType
        {
            get { return typeof(T); }
        }

		/// <summary>
		/// The cast throws InvalidCastException when sceneObject is not a T.
		/// </summary>
		public IEnumerator Load(object sceneObject, System.Action<float, string> progressDelegate) {
			return LoadScene((T)sceneObject, progressDelegate);
		}
		
		public IEnumerator Unload(object sceneObject, System.Action<float, string> progressDelegate) {
			return UnloadScene((T)sceneObject, progressDelegate);
		}
		#endregion


	}

}
