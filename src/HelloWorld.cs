using UnityEngine;

public class HELLOWORLD : MonoBehaviour
{

		
		// Use this for initialization
		void Start ()
		{
		
		}

		/// <summary>
		/// Only writes a fixed line to the Unity console.
		/// </summary>
		public void HelloWorld ()
		{
				MonoBehaviour.print ("Hello world");
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
