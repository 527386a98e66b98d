// Stand-in for the Unity engine, not the engine: 2D bodies, colliders, collisions and the two
// queries the scripts make. Colliders are a box of their size or a circle of their radius around
// their object's position.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Impulse
    }

    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public RigidbodyType2D bodyType;

        // An impulse adds force / mass to the velocity.
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity = new Vector2(velocity.x + force.x / mass, velocity.y + force.y / mass);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal abstract bool CruzaSegmento(Vector2 a, Vector2 b);

        internal abstract bool TocaCirculo(Vector2 centro, float raio);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override bool CruzaSegmento(Vector2 a, Vector2 b)
        {
            // Clips the segment against each side of the box in turn.
            Vector3 centro = transform.position;
            float[] direcao = { a.x - b.x, b.x - a.x, a.y - b.y, b.y - a.y };
            float[] folga = { a.x - (centro.x - size.x / 2), centro.x + size.x / 2 - a.x, a.y - (centro.y - size.y / 2), centro.y + size.y / 2 - a.y };
            float inicio = 0;
            float fim = 1;
            for (int i = 0; i < 4; i++)
            {
                if (direcao[i] == 0)
                {
                    if (folga[i] < 0)
                    {
                        return false;
                    }
                }
                else if (direcao[i] < 0)
                {
                    inicio = Math.Max(inicio, folga[i] / direcao[i]);
                }
                else
                {
                    fim = Math.Min(fim, folga[i] / direcao[i]);
                }
            }
            return inicio <= fim;
        }

        internal override bool TocaCirculo(Vector2 centro, float raio)
        {
            Vector3 posicao = transform.position;
            float dx = centro.x - Math.Clamp(centro.x, posicao.x - size.x / 2, posicao.x + size.x / 2);
            float dy = centro.y - Math.Clamp(centro.y, posicao.y - size.y / 2, posicao.y + size.y / 2);
            return dx * dx + dy * dy <= raio * raio;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool CruzaSegmento(Vector2 a, Vector2 b)
        {
            // The nearest point of the segment to the centre.
            Vector3 centro = transform.position;
            float dx = b.x - a.x;
            float dy = b.y - a.y;
            float comprimento = dx * dx + dy * dy;
            float t = comprimento == 0 ? 0 : Math.Clamp(((centro.x - a.x) * dx + (centro.y - a.y) * dy) / comprimento, 0, 1);
            return TocaCirculo(new Vector2(a.x + dx * t, a.y + dy * t), 0);
        }

        internal override bool TocaCirculo(Vector2 centro, float raio)
        {
            float dx = centro.x - transform.position.x;
            float dy = centro.y - transform.position.y;
            return dx * dx + dy * dy <= (radius + raio) * (radius + raio);
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    // Made by the host with the other object and the contact points, as the physics would.
    public class Collision2D
    {
        public Collision2D(GameObject outro, params Vector2[] pontos)
        {
            gameObject = outro;
            contacts = pontos.Select(p => new ContactPoint2D { point = p }).ToArray();
        }

        public GameObject gameObject { get; }

        public ContactPoint2D[] contacts { get; }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    // Both queries find the first enabled collider, on an active object whose layer is in the mask.
    public static class Physics2D
    {
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            return new RaycastHit2D { collider = Colisores(layerMask).FirstOrDefault(c => c.CruzaSegmento(start, end)) };
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            return Colisores(layerMask).FirstOrDefault(c => c.TocaCirculo(point, radius));
        }

        static System.Collections.Generic.IEnumerable<Collider2D> Colisores(int mascara)
        {
            return Motor.Componentes<Collider2D>().Where(c => (mascara & (1 << c.gameObject.layer)) != 0);
        }
    }
}
