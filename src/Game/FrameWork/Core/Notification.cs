/*
 * Message object carrying a string type and an optional body. The facade passes it to every
 * responder registered for that type. Both properties are virtual and can be changed after
 * construction.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
namespace Game.FrameWork.Core
{
    public class Notification : INotification
    {

        private string m_type;

        private object m_body;

        public Notification(string type)
            : this(type, null)
        {


        }

        public Notification(string type, object body)
        {
            m_type = type;
            m_body = body;
        }

        public virtual object Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        public virtual string Type
        {
            get { return m_type; }
            set { m_type = value;}
        }

        /// <summary>
        /// Formats the type and body on two lines, printing null for a missing body.
        /// </summary>
        public override string ToString()
        {
            string info = "Notification Type: " + Type;
            info += "\nBody:" + ((Body == null) ? "null" : Body.ToString());
            return info;
        }

    }

    }
