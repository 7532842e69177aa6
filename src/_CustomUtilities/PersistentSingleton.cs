/*
 * Generic base for one long-lived component per type. The first instance is kept across scene
 * loads and later duplicates destroy themselves. Instance finds or creates one on demand.
 */
using UnityEngine;
namespace _CustomUtilities
{
    public class PersistentSingleton<T> : MonoBehaviour where T : Component
    {

        // singleton instance
        protected static T _instance;

        /// Singleton design pattern
        public static T Instance
        {
            get
            {
                // instance requested for the first time, let's find it 
                if (_instance == null)
                {
                  
                    // Searches only active objects in loaded scenes.
                    _instance = FindObjectOfType<T>();
                    // if it's null it means there's no such object in the scene, we create a temporary one to avoid errors
                    if (_instance == null)
                    {
                        GameObject obj = new GameObject();
                        // AddComponent runs Awake at once, which sets _instance and calls
                        // DontDestroyOnLoad before this assignment repeats it.
                        _instance = obj.AddComponent<T>();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// On awake, we check if there's already a copy of the object in the scene. If there's one, we destroy it.
        /// </summary>
        protected virtual void Awake()
        {
            
                // the object didn't exist, we keep it around
                if (_instance == null)
                {
                _instance = this as T;
               
                 DontDestroyOnLoad(transform.gameObject);

                }
                // This object already exists, we delete it
                else
                {
                // If Instance was read before this Awake, _instance is already this object, so it
                // survives but is not marked DontDestroyOnLoad.
                if(this != _instance)
                  Destroy(gameObject);
                }
            
        }
    }
}
