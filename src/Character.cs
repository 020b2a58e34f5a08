using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// A colonist or a bot. Every living character is in the static list; one whose health or
	/// condition reaches 0 dies and leaves it.
	/// </summary>
	public abstract class Character : Selectable
	{
		protected static List<Character> mCharacters = new List<Character>();
		private static int mLastNumber = 0;
		private string mName;
		private Specialization mSpecialization;
		private float[] mIndicators = { 1.0f, 1.0f, 1.0f, 1.0f };
		private bool mArmed = false;
		// Set by the AI, which is not part of this program.
		private Selectable mTarget = null;

		/// <summary>
		/// A bot for a bot specialization, else a human, named after its specialization and a
		/// running number.
		/// </summary>
		public static Character create(Specialization specialization, Vector3 position, Location location)
		{
			Character character = specialization.isBot() ? new Bot() : new Human();
			character.mSpecialization = specialization;
			character.mName = specialization.getName() + (++mLastNumber);
			character.mPosition = position;
			mCharacters.Add(character);
			return character;
		}

		public static List<Character> getCharacters()
		{
			return mCharacters;
		}

		/// <summary>
		/// Matches the whole name in any case.
		/// </summary>
		public static Character find(string name)
		{
			return mCharacters.Find(character => character.mName.ToLower() == name.ToLower());
		}

		public static Character find(Specialization specialization)
		{
			return mCharacters.Find(character => character.mSpecialization == specialization);
		}

		public static void decayAllIndicators(CharacterIndicator indicator, float amount)
		{
			foreach(Character character in mCharacters.ToArray())
			{
				character.decayIndicator(indicator, amount);
			}
		}

		public static void debugKillAll()
		{
			mCharacters.Clear();
		}

		/// <summary>
		/// Lowers the indicator, not below 0.
		/// </summary>
		public void decayIndicator(CharacterIndicator indicator, float amount)
		{
			mIndicators[(int)indicator] = Mathf.Max(mIndicators[(int)indicator] - amount, 0.0f);
			if(mIndicators[(int)CharacterIndicator.Health] == 0.0f || mIndicators[(int)CharacterIndicator.Condition] == 0.0f)
			{
				destroy();
			}
		}

		public float getIndicatorValue(CharacterIndicator indicator)
		{
			return mIndicators[(int)indicator];
		}

		public void setArmed(bool armed)
		{
			mArmed = armed;
		}

		public bool isArmed()
		{
			return mArmed;
		}

		public Selectable getTarget()
		{
			return mTarget;
		}

		public Vector3 getTargetPosition()
		{
			return mTarget.getPosition();
		}

		public override void destroy()
		{
			mCharacters.Remove(this);
		}

		public override string ToString()
		{
			return mName;
		}
	}
}
