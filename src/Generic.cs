/*
 * Generic is the base of Starship and holds plain state: position, a go-to point, a back-to point,
 * course, tilt, speed and its limits, health, a target number, and enemy and kill flags. Most
 * methods just store or return a field. The methods that apply a rule are SetCourse, which
 * replaces an out-of-range course, SlowDown and SpeedUp, which clamp speed against MinSpeed and
 * MaxSpeed, and SubtractHealth, which floors health at zero. No movement is computed here. Callers
 * read and write these values.
 */
namespace OBNERIX
{
    /// <summary>
    /// Summary description for Generic.
    /// </summary>
    public class Generic
    {
        /// <summary>
        /// The back-to point is set all at once by BackTo or one axis at a time. It is independent
        /// of the go-to point.
        /// </summary>
        private float g_BackToX = 0f;
        private float g_BackToY = 0f;
        private float g_BackToZ = 0f;
        private float g_Course = 0f;
        private bool g_Enemy = false;
        private float g_GoToX = 0f;
        private float g_GoToY = 0f;
        private float g_GoToZ = 0f;
        /// <summary>
        /// Health starts at 0. Only SubtractHealth floors it at 0. AddHealth and SetHealth have no
        /// bounds.
        /// </summary>
        private int g_Health = 0;
        /// <summary>
        /// The three kill flags are separate booleans. Nothing here makes Killed depend on Health,
        /// or keeps DontKill and MustKill from both being true.
        /// </summary>
        private bool g_Killed = false;
        private bool g_DontKill = false;
        private bool g_MustKill = false;
        /// <summary>
        /// Both speed limits start at 0, so until SetMaxSpeed is called, SpeedUp caps speed at 0.
        /// </summary>
        private float g_MaxSpeed = 0f;
        private float g_MinSpeed = 0f;
        private float g_Speed = 0f;
        /// <summary>
        /// The target is stored as an int and is not checked against anything in this class.
        /// </summary>
        private int g_Target = 0;
        private float g_Tilt = 0f;
        private float g_X = 0f;
        private float g_Y = 0f;
        private float g_Z = 0f;
        public Generic()
        {
        }
        public void BackTo(float x, float y, float z)
        {
            g_BackToX = x;
            g_BackToY = y;
            g_BackToZ = z;
        }
        public void SetBackToX(float x)
        {
            g_BackToX = x;
        }
        public float GetBackToX()
        {
            return g_BackToX;
        }
        public void SetBackToY(float y)
        {
            g_BackToY = y;
        }
        public float GetBackToY()
        {
            return g_BackToY;
        }
        public void SetBackToZ(float z)
        {
            g_BackToZ = z;
        }
        public float GetBackToZ()
        {
            return g_BackToZ;
        }
        public void SetCourse(float course)
        {
            // An out-of-range course is replaced, not wrapped by remainder. Any value below 0
            // becomes 360 and any value above 360 becomes 0, so -10 gives 360 and 370 gives 0.
            // Both 0 and 360 pass unchanged.
            if (course < 0)
            {
                course = 360;
            }
            if (course > 360)
            {
                course = 0;
            }
            g_Course = course;
        }
        public float GetCourse()
        {
            return g_Course;
        }
        public bool GetEnemy()
        {
            return g_Enemy;
        }
        public void SetEnemy(bool state)
        {
            g_Enemy = state;
        }
        public void SetGoTo(float x, float y, float z)
        {
            g_GoToX = x;
            g_GoToY = y;
            g_GoToZ = z;
        }
        public void SetGoToX(float x)
        {
            g_GoToX = x;
        }
        public float GetGoToX()
        {
            return g_GoToX;
        }
        public void SetGoToY(float y)
        {
            g_GoToY = y;
        }
        public float GetGoToY()
        {
            return g_GoToY;
        }
        public void SetGoToZ(float z)
        {
            g_GoToZ = z;
        }
        public float GetGoToZ()
        {
            return g_GoToZ;
        }
        public void AddHealth(int health)
        {
            g_Health += health;
        }
        public int GetHealth()
        {
            return g_Health;
        }
        public void SetHealth(int health)
        {
            g_Health = health;
        }
        public void SubtractHealth(int health)
        {
            g_Health -= health;
            // Health 5 minus 8 ends at 0, not -3.
            if (g_Health < 0)
            {
                g_Health = 0;
            }
        }
        public void SetKilled(bool killed)
        {
            g_Killed = killed;
        }
        public bool GetKilled()
        {
            return g_Killed;
        }
        public void SetDontKill(bool kill)
        {
            g_DontKill = kill;
        }
        public bool GetDontKill()
        {
            return g_DontKill;
        }
        public void SetMustKill(bool kill)
        {
            g_MustKill = kill;
        }
        public bool GetMustKill()
        {
            return g_MustKill;
        }
        /// <summary>
        /// Sets the same fields that GetX, GetY and GetZ read.
        /// </summary>
        public void SetLocation(float x, float y, float z)
        {
            g_X = x;
            g_Y = y;
            g_Z = z;
        }
        public void SetMaxSpeed(float speed)
        {
            g_MaxSpeed = speed;
        }
        public float GetMaxSpeed()
        {
            return g_MaxSpeed;
        }
        public void SetMinSpeed(float speed)
        {
            g_MinSpeed = speed;
        }
        public float GetMinSpeed()
        {
            return g_MinSpeed;
        }
        public void SetSpeed(float speed)
        {
            g_Speed = speed;
        }
        public float GetSpeed()
        {
            return g_Speed;
        }
        public void SlowDown(float decrease)
        {
            // The clamp is at MinSpeed rather than 0. With speed 5 and minimum 2, SlowDown(4)
            // gives 2. A negative decrease raises speed, and that increase is not checked against
            // MaxSpeed.
            g_Speed -= decrease;
            if (g_Speed < g_MinSpeed)
            {
                g_Speed = g_MinSpeed;
            }
        }
        public void SpeedUp(float increase)
        {
            // With maximum 10 and speed 8, SpeedUp(5) gives 10. SetSpeed bypasses both limits.
            g_Speed += increase;
            if (g_Speed > g_MaxSpeed)
            {
                g_Speed = g_MaxSpeed;
            }
        }
        public void SetTarget(int target)
        {
            g_Target = target;
        }
        public int GetTarget()
        {
            return g_Target;
        }
        public void SetTilt(float tilt)
        {
            g_Tilt = tilt;
        }
        public float GetTilt()
        {
            return g_Tilt;
        }
        public void SetX(float x)
        {
            g_X = x;
        }
        public float GetX()
        {
            return g_X;
        }
        public void SetY(float y)
        {
            g_Y = y;
        }
        public float GetY()
        {
            return g_Y;
        }
        public void SetZ(float z)
        {
            g_Z = z;
        }
        public float GetZ()
        {
            return g_Z;
        }
    }
}
