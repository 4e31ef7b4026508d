/*
 * Orbits the object around rotationCenter's position, turning about world up at speed degrees per
 * second.
 */
using UnityEngine;

    public class CFX_Demo_RotateCamera : MonoBehaviour
    {
        public Transform rotationCenter;
        public float speed = 30f;

        /// <summary>
        /// Static, so one switch pauses every instance.
        /// </summary>
        public static bool rotating = true;

        private void Update()
        {
            if (rotating) transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
        }
    }
