// Stand-in for the engine's Quaternion: a unit quaternion (x, y, z, w) for rotations; Euler angles are in degrees, applied Z, then X, then Y.
using System;

namespace UnityEngine
{
    public partial struct Quaternion : IEquatable<Quaternion>
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        // Getter gives each angle in degrees within 0..360 (pitch about x, yaw about y, roll
        // about z). Setter replaces the rotation with Euler(value).
        public Vector3 eulerAngles
        {
            get
            {
                double qx = x;
                double qy = y;
                double qz = z;
                double qw = w;
                double lengthSquared = qx * qx + qy * qy + qz * qz + qw * qw;
                if (lengthSquared < 1e-24)
                {
                    return Vector3.zero;
                }
                // Dividing by the squared length makes a quaternion that is not unit length
                // read as the rotation it would have after normalizing.
                double k = 2.0 / lengthSquared;

                // Entries of the rotation matrix this quaternion describes, as far as needed.
                // With R = Ry(yaw) * Rx(pitch) * Rz(roll): m12 = -sin(pitch),
                // m02 / m22 = tan(yaw), m10 / m11 = tan(roll).
                double m12 = k * (qy * qz - qw * qx);
                double m02 = k * (qx * qz + qw * qy);
                double m22 = 1.0 - k * (qx * qx + qy * qy);
                double m10 = k * (qx * qy + qw * qz);
                double m11 = 1.0 - k * (qx * qx + qz * qz);

                double sinPitch = -m12;
                double pitch;
                double yaw;
                double roll;
                if (Math.Abs(sinPitch) < 0.9999995)
                {
                    pitch = Math.Asin(sinPitch);
                    yaw = Math.Atan2(m02, m22);
                    roll = Math.Atan2(m10, m11);
                }
                else
                {
                    // Looking straight up or down: yaw and roll turn about the same axis, so
                    // all of it is given to yaw and roll is 0.
                    pitch = sinPitch > 0.0 ? Math.PI / 2.0 : -Math.PI / 2.0;
                    double m00 = 1.0 - k * (qy * qy + qz * qz);
                    double m20 = k * (qx * qz - qw * qy);
                    yaw = Math.Atan2(-m20, m00);
                    roll = 0.0;
                }

                return new Vector3(WrapDegrees(pitch), WrapDegrees(yaw), WrapDegrees(roll));
            }
            set
            {
                this = Euler(value.x, value.y, value.z);
            }
        }

        // Rotates z degrees about the z axis, then x degrees about the x axis, then y degrees
        // about the y axis (all world axes). Angles outside 0..360 wrap around.
        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion aboutX = AxisRotation(1f, 0f, 0f, x);
            Quaternion aboutY = AxisRotation(0f, 1f, 0f, y);
            Quaternion aboutZ = AxisRotation(0f, 0f, 1f, z);
            return aboutY * aboutX * aboutZ;
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        // Rotation whose forward (+z) points along forward and whose up is as close to up as
        // possible. A zero forward gives identity.
        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            Vector3 f = forward.normalized;
            if (f.sqrMagnitude == 0f)
            {
                return identity;
            }

            Vector3 r = CrossProduct(up, f).normalized;
            if (r.sqrMagnitude == 0f)
            {
                // forward is parallel to up (or up is zero): any right perpendicular to forward
                // will do, preferably the world x axis.
                r = (Vector3.right - f * Vector3.Dot(Vector3.right, f)).normalized;
                if (r.sqrMagnitude == 0f)
                {
                    r = (Vector3.forward - f * Vector3.Dot(Vector3.forward, f)).normalized;
                }
            }
            Vector3 u = CrossProduct(f, r);

            return FromBasis(r, u, f);
        }

        public static Quaternion LookRotation(Vector3 forward)
        {
            return LookRotation(forward, Vector3.up);
        }

        // Rotation of angle degrees about axis, which need not be unit length; a zero axis gives
        // identity. Same sense as Euler: AngleAxis(90, Vector3.up) turns forward into right.
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 unitAxis = axis.normalized;
            if (unitAxis.sqrMagnitude == 0f)
            {
                return identity;
            }
            return AxisRotation(unitAxis.x, unitAxis.y, unitAxis.z, angle);
        }

        // The opposite rotation: rotation * Inverse(rotation) is identity.
        public static Quaternion Inverse(Quaternion rotation)
        {
            return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
        }

        // Spherical interpolation along the shorter arc, at constant angular speed. t is clamped
        // to 0..1.
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            double cosine = Dot(a, b);
            double sign = 1.0;
            if (cosine < 0.0)
            {
                cosine = -cosine;
                sign = -1.0;
            }

            double weightA;
            double weightB;
            if (cosine > 0.9995)
            {
                // Nearly the same rotation: straight interpolation is accurate and avoids
                // dividing by a tiny sine.
                weightA = 1.0 - t;
                weightB = t;
            }
            else
            {
                double angle = Math.Acos(cosine);
                double sine = Math.Sin(angle);
                weightA = Math.Sin((1.0 - t) * angle) / sine;
                weightB = Math.Sin(t * angle) / sine;
            }
            weightB *= sign;

            return Normalized(
                weightA * a.x + weightB * b.x,
                weightA * a.y + weightB * b.y,
                weightA * a.z + weightB * b.z,
                weightA * a.w + weightB * b.w);
        }

        // Component-wise interpolation along the shorter arc, then normalized: faster than
        // Slerp, the speed is not constant. t is clamped to 0..1.
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            double weightA = 1.0 - t;
            double weightB = Dot(a, b) < 0.0 ? -t : t;
            return Normalized(
                weightA * a.x + weightB * b.x,
                weightA * a.y + weightB * b.y,
                weightA * a.z + weightB * b.z,
                weightA * a.w + weightB * b.w);
        }

        // Combined rotation: first rhs, then lhs.
        public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
        {
            return new Quaternion(
                lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
                lhs.w * rhs.y - lhs.x * rhs.z + lhs.y * rhs.w + lhs.z * rhs.x,
                lhs.w * rhs.z + lhs.x * rhs.y - lhs.y * rhs.x + lhs.z * rhs.w,
                lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
        }

        // The point rotated by the rotation.
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            // v' = v + w * t + q x t, with t = 2 * (q x v), where q is the vector part.
            Vector3 q = new Vector3(rotation.x, rotation.y, rotation.z);
            Vector3 t = CrossProduct(q, point) * 2f;
            return point + t * rotation.w + CrossProduct(q, t);
        }

        // Same rotation, allowing for rounding; q and -q, which rotate alike, do not compare equal.
        public static bool operator ==(Quaternion a, Quaternion b)
        {
            return Dot(a, b) > 1f - 1e-6f;
        }

        public static bool operator !=(Quaternion a, Quaternion b)
        {
            return !(a == b);
        }

        public bool Equals(Quaternion other)
        {
            return x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
        }

        public override bool Equals(object obj)
        {
            return obj is Quaternion other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z, w);
        }

        private static float Dot(Quaternion a, Quaternion b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        private static Vector3 CrossProduct(Vector3 a, Vector3 b)
        {
            return new Vector3(
                a.y * b.z - a.z * b.y,
                a.z * b.x - a.x * b.z,
                a.x * b.y - a.y * b.x);
        }

        // Rotation of the given degrees about a unit axis.
        private static Quaternion AxisRotation(float axisX, float axisY, float axisZ, float degrees)
        {
            double half = degrees * (Math.PI / 180.0) * 0.5;
            float s = (float)Math.Sin(half);
            return new Quaternion(axisX * s, axisY * s, axisZ * s, (float)Math.Cos(half));
        }

        // Rotation that takes the x, y and z axes to the given orthonormal right, up and forward.
        private static Quaternion FromBasis(Vector3 r, Vector3 u, Vector3 f)
        {
            // Matrix with columns r, u, f; mRC is row R, column C.
            double m00 = r.x, m01 = u.x, m02 = f.x;
            double m10 = r.y, m11 = u.y, m12 = f.y;
            double m20 = r.z, m21 = u.z, m22 = f.z;

            double trace = m00 + m11 + m22;
            double qx;
            double qy;
            double qz;
            double qw;
            if (trace > 0.0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2.0;
                qw = 0.25 * s;
                qx = (m21 - m12) / s;
                qy = (m02 - m20) / s;
                qz = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
                qw = (m21 - m12) / s;
                qx = 0.25 * s;
                qy = (m01 + m10) / s;
                qz = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
                qw = (m02 - m20) / s;
                qx = (m01 + m10) / s;
                qy = 0.25 * s;
                qz = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
                qw = (m10 - m01) / s;
                qx = (m02 + m20) / s;
                qy = (m12 + m21) / s;
                qz = 0.25 * s;
            }
            return Normalized(qx, qy, qz, qw);
        }

        private static Quaternion Normalized(double qx, double qy, double qz, double qw)
        {
            double length = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
            if (length < 1e-12)
            {
                return identity;
            }
            return new Quaternion((float)(qx / length), (float)(qy / length), (float)(qz / length), (float)(qw / length));
        }

        private static float WrapDegrees(double radians)
        {
            double degrees = radians * (180.0 / Math.PI);
            degrees %= 360.0;
            if (degrees < 0.0)
            {
                degrees += 360.0;
            }
            else if (degrees == 0.0)
            {
                // Turns -0 into 0.
                degrees = 0.0;
            }
            float result = (float)degrees;
            // A tiny negative angle can round up to exactly 360 in float.
            return result >= 360f ? 0f : result;
        }
    }
}
