// Stand-in for the Unity engine, not the engine: scripts, with their delayed calls and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;

        public void Invoke(string methodName, float time)
        {
            Motor.invocacoes.Add((this, methodName, Motor.tempo + time));
        }

        public void CancelInvoke(string methodName)
        {
            Motor.invocacoes.RemoveAll(i => i.alvo == this && i.metodo == methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeSelf || Destruido)
            {
                Debug.Log("Coroutine not started: " + gameObject.name + " is inactive");
                return null;
            }
            Coroutine rotina = new Coroutine(this, routine);
            Motor.rotinas.Add(rotina);
            rotina.Avancar();
            return rotina;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Motor.Chamar(this, methodName));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour dono;
        readonly IEnumerator corpo;
        object espera;
        double retomaEm;
        int quadroDoPasso;
        internal bool terminou;

        internal Coroutine(MonoBehaviour dono, IEnumerator corpo)
        {
            this.dono = dono;
            this.corpo = corpo;
        }

        // null waits for the next frame, WaitForSeconds for its time, a Coroutine for its end.
        internal bool Pronta
        {
            get
            {
                if (espera is WaitForSeconds)
                {
                    return Motor.tempo >= retomaEm - Motor.Margem;
                }
                if (espera is Coroutine outra)
                {
                    return outra.terminou;
                }
                // Any other yielded value, a bare IEnumerator included, only waits one frame here,
                // while Unity runs a yielded IEnumerator as a nested coroutine.
                return Motor.quadro > quadroDoPasso;
            }
        }

        internal void Avancar()
        {
            // Steps go on after the owning script alone is destroyed, while Unity stops a
            // destroyed script's coroutines.
            quadroDoPasso = Motor.quadro;
            if (!corpo.MoveNext())
            {
                terminou = true;
                return;
            }
            espera = corpo.Current;
            if (espera is WaitForSeconds pausa)
            {
                retomaEm = Motor.tempo + pausa.segundos;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }
}
