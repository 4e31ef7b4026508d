/*
 * Moves the object every frame along a direction chosen once at start, optionally adding a
 * scene-gravity drift on top.
 */
using UnityEngine;

    public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour
    {
        public float speed = 30f;
        public bool gravity;
        public Vector3 baseDir = Vector3.zero;
        public Vector3 axis = Vector3.forward;

        private Vector3 dir;

        private void Start()
        {
            dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f)).normalized;
            // Scaling by axis and adding baseDir come after normalizing, so the final length, and
            // so the speed, depend on both.
            dir.Scale(axis);
            dir += baseDir;
        }

        private void Update()
        {
            transform.Translate(dir * speed * Time.deltaTime);
            if (gravity) transform.Translate(Physics.gravity * Time.deltaTime);
        }
    }
