/*
 * Spins its object about the world up axis at m_rotateSpeed degrees per second, so the default 90
 * makes a quarter turn each second.
 */
using UnityEngine;

namespace DynamicShadowProjector.Sample
{
    public class Rotate : MonoBehaviour
    {
        public float m_rotateSpeed = 90.0f;

        void Update()
        {
            transform.rotation = Quaternion.AngleAxis(m_rotateSpeed * Time.deltaTime, Vector3.up) * transform.rotation;
        }
    }
}
