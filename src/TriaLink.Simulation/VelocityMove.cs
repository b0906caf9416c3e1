using System;

namespace Melbenex.TriaLink.Adapter.Simulation{
	class VelocityMove {
		float deltaTime;

		public double Position { get; private set; }
		public float Velocity { get; private set; }
		/// <summary>
		/// Exact equality holds once Integrate has clamped to the target, or when start equals
		/// target.
		/// </summary>
		public bool Done => Position == targetPosition;

		double targetPosition;

		/// <summary>
		/// Zero or negative values are ignored, keeping the previous step.
		/// </summary>
		internal void SetDeltaTime(float deltaTime) {
            if (deltaTime > 0)
			    this.deltaTime = deltaTime;
		}

		/// <summary>
		/// Prepare motion from <paramref name="startPosition"/> to <paramref name="targetPosition"/>
		/// velocity <paramref name="velocity"/>.
		/// </summary>
		/// <param name="startPosition">The start position.</param>
		/// <param name="targetPosition">The final position.</param>
		/// <param name="velocity">The velocity.</param>
		public void Prepare(double startPosition, double targetPosition, float velocity) {
			Position = startPosition;
			this.targetPosition = targetPosition;
			Velocity = velocity;
		}

		/// <summary>
		/// Advance motion state <see cref="Position"/> by one cycle.
		/// </summary>
		public void Integrate() {
			var newPosition = Position + Velocity*deltaTime;
			// A sign change means this step would pass the target, so it snaps to the target and
			// stops; e.g. from 0 to 10 at 4 per step: 4, 8, then 10.
			if (Math.Sign(targetPosition - Position) != Math.Sign(targetPosition - newPosition)) {
				Position = targetPosition;
				Velocity = 0;
			} else
				Position = newPosition;
		}
	}
}
