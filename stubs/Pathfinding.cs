// Stand-in for the pathfinding package that the scripts name: no grid and no path search, only a walk
// straight toward the destination.
using UnityEngine;

namespace Pathfinding
{
    public class AIDestinationSetter : MonoBehaviour
    {
        public Transform target;
    }

    /// <summary>Each frame moves its object straight toward its AIDestinationSetter's target at maxSpeed.</summary>
    public class AIPath : MonoBehaviour
    {
        public float maxSpeed = 1f;
        public Vector3 desiredVelocity { get; private set; }

        void Update()
        {
            Vector2 offset = GetComponent<AIDestinationSetter>().target.position - transform.position;
            float step = maxSpeed * Time.deltaTime;
            desiredVelocity = offset.sqrMagnitude < 1e-6f ? Vector2.zero : offset.normalized * maxSpeed;
            Vector2 move = offset.magnitude <= step ? offset : offset.normalized * step;
            transform.position = transform.position + (Vector3)move;
        }
    }
}
