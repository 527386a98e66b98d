// Stand-in for the Unity engine, not the engine: the host's part for a scene. It holds the objects
// of the active scene and runs frames over them: Start, Update, due Invoke calls, coroutine steps,
// due Destroys and a pending scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Motor
    {
        internal const double Margem = 1e-4;
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<(MonoBehaviour alvo, string metodo, double quando)> invocacoes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Coroutine> rotinas = new List<Coroutine>();
        internal static readonly List<(Object alvo, double quando)> destruicoes = new List<(Object, double)>();
        internal static double tempo;
        internal static int quadro;

        /// <summary>
        /// Runs one frame of the given length in seconds.
        /// </summary>
        public static void Quadro(float duracao)
        {
            quadro++;
            tempo += duracao;
            Time.deltaTime = duracao;

            // Bodies move by their velocity; there is no gravity and no collision response.
            foreach (Rigidbody2D corpo in Componentes<Rigidbody2D>())
            {
                Vector3 posicao = corpo.transform.position;
                corpo.transform.position = new Vector3(posicao.x + corpo.velocity.x * duracao, posicao.y + corpo.velocity.y * duracao, posicao.z);
            }

            // A script that an earlier one switched off in this frame is skipped.
            List<MonoBehaviour> scripts = Componentes<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.iniciado && Ativo(script))
                {
                    script.iniciado = true;
                    Chamar(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.iniciado && Ativo(script))
                {
                    Chamar(script, "Update");
                }
            }

            // Invoke still calls a deactivated object, never a destroyed one.
            foreach (var invocacao in invocacoes.Where(i => i.quando <= tempo + Margem).OrderBy(i => i.quando).ToList())
            {
                invocacoes.Remove(invocacao);
                if (!invocacao.alvo.Destruido)
                {
                    Chamar(invocacao.alvo, invocacao.metodo);
                }
            }

            foreach (Coroutine rotina in rotinas.ToList())
            {
                if (!rotina.terminou && rotina.Pronta)
                {
                    rotina.Avancar();
                }
            }
            rotinas.RemoveAll(r => r.terminou);

            foreach (var destruicao in destruicoes.Where(d => d.quando <= tempo + Margem).ToList())
            {
                destruicoes.Remove(destruicao);
                Destruir(destruicao.alvo);
            }

            SceneManager.AplicarCarga();
        }

        /// <summary>
        /// Runs frames of the given step until that many seconds have passed.
        /// </summary>
        public static void Rodar(float segundos, float passo = 0.02f)
        {
            for (int i = (int)Math.Round(segundos / passo); i > 0; i--)
            {
                Quadro(passo);
            }
        }

        // Every object of the scene goes, with its pending calls and coroutines.
        internal static void LimparCena()
        {
            foreach (GameObject objeto in objetos)
            {
                objeto.destruido = true;
            }
            objetos.Clear();
            invocacoes.Clear();
            rotinas.Clear();
            destruicoes.Clear();
        }

        static bool Ativo(MonoBehaviour script)
        {
            return script.gameObject.activeSelf && script.enabled && !script.Destruido;
        }

        internal static List<T> Componentes<T>() where T : Component
        {
            return objetos.Where(o => o.activeSelf)
                .SelectMany(o => o.componentes.OfType<T>())
                .Where(c => !(c is Behaviour comportamento) || comportamento.enabled)
                .ToList();
        }

        internal static object Chamar(object alvo, string nome, params object[] argumentos)
        {
            MethodInfo metodo = alvo.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (metodo == null)
            {
                return null;
            }
            object[] valores = metodo.GetParameters().Length == 0 ? null : argumentos;
            return metodo.Invoke(alvo, BindingFlags.DoNotWrapExceptions, null, valores, null);
        }

        internal static void PararRotinas(GameObject objeto)
        {
            foreach (Coroutine rotina in rotinas.Where(r => ReferenceEquals(r.dono.gameObject, objeto)))
            {
                rotina.terminou = true;
            }
        }

        static void Destruir(Object alvo)
        {
            alvo.destruido = true;
            if (alvo is GameObject objeto)
            {
                objetos.Remove(objeto);
                PararRotinas(objeto);
            }
            else if (alvo is Component componente)
            {
                componente.gameObject.componentes.Remove(componente);
            }
        }
    }
}
