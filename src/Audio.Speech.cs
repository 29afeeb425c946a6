/*
 * Speaks a number string by chaining prerecorded clips for digits, teens, tens, "hundred" and
 * "thousand", and separately manages one speech buffer that plays a single sound file at a time.
 * SpeakNumber picks a handler by string length. Each longer handler speaks its leading group and a
 * place word, then hands the rest to a shorter handler, and a leading "0" falls through to the
 * next shorter one. Every clip is awaited with a DoEvents loop, so callers block until the whole
 * number has been spoken.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
namespace OBNERIX
{
	public partial class Audio : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only lengths one to six are handled, so an empty or longer string speaks nothing, and a
		/// null string throws on the Length access.
		/// </summary>
		public void SpeakNumber (string number)  //指定번호돌리기
		{
			switch (number.Length)
			{
				case 1:
					this.SpeakOneDigit(number);
					break;
				case 2:
					this.SpeakTenDigit(number);
					break;
				case 3:
					this.SpeakHundredDigit(number);
					break;
				case 4:
					this.SpeakOneThousandDigit(number);
					break;
				case 5:
					this.SpeakTenThousandDigit(number);
					break;
				case 6:
					this.SpeakHundredThousandDigit(number);
					break;

			}

		}
		/// <summary>
		/// Each clip is awaited on its Playing status while window messages are pumped, so clips
		/// never overlap. A string that is not a single digit matches no case and plays nothing.
		/// </summary>
		public void SpeakOneDigit(string number) //1
		{
			switch (number)
			{
				case "0":
					g_dsSpeak0.Play(0, 0);
					while (g_dsSpeak0.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "1":
					g_dsSpeak1.Play(0, 0);
					while (g_dsSpeak1.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "2":
					g_dsSpeak2.Play(0, 0);
					while (g_dsSpeak2.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "3":
					g_dsSpeak3.Play(0, 0);
					while (g_dsSpeak3.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "4":
					g_dsSpeak4.Play(0, 0);
					while (g_dsSpeak4.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "5":
					g_dsSpeak5.Play(0, 0);
					while (g_dsSpeak5.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "6":
					g_dsSpeak6.Play(0, 0);
					while (g_dsSpeak6.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "7":
					g_dsSpeak7.Play(0, 0);
					while (g_dsSpeak7.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "8":
					g_dsSpeak8.Play(0, 0);
					while (g_dsSpeak8.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
				case "9":
					g_dsSpeak9.Play(0, 0);
					while (g_dsSpeak9.Status.Playing)
					{
						Application.DoEvents();

					}
					break;
			}


		}
		/// <summary>
		/// Needs at least two characters, or Substring throws. The first character picks one
		/// branch. "0" speaks only a nonzero unit, so "05" says five and "00" says nothing. "1"
		/// picks a teen clip. Any other digit plays a tens clip and then a nonzero unit, so "47"
		/// says forty, seven.
		/// </summary>
		public void SpeakTenDigit(string number) //2
		{
			if (number.Substring(0, 1) == "0" && number.Substring(1, 1) != "0")
			{
				this.SpeakOneDigit(number.Substring(1, 1));
			}
			if (number.Substring(0, 1) == "1" && number.Substring(0, 1) != "0")
			{
				switch (number)
				{
					case "10":
						g_dsSpeak10.Play(0, 0);
						while (g_dsSpeak10.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "11":
						g_dsSpeak11.Play(0, 0);
						while (g_dsSpeak11.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "12":
						g_dsSpeak12.Play(0, 0);
						while (g_dsSpeak12.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "13":
						g_dsSpeak13.Play(0, 0);
						while (g_dsSpeak13.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "14":
						g_dsSpeak14.Play(0, 0);
						while (g_dsSpeak14.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "15":
						g_dsSpeak15.Play(0, 0);
						while (g_dsSpeak15.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "16":
						g_dsSpeak16.Play(0, 0);
						while (g_dsSpeak16.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "17":
						g_dsSpeak17.Play(0, 0);
						while (g_dsSpeak17.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "18":
						g_dsSpeak18.Play(0, 0);
						while (g_dsSpeak18.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "19":
						g_dsSpeak19.Play(0, 0);
						while (g_dsSpeak19.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
				}
			}
			if (number.Substring(0, 1) != "0" && number.Substring(0, 1) != "1")
			{
				switch (number.Substring(0, 1))
				{
					case "2":
						g_dsSpeak20.Play(0, 0);
						while (g_dsSpeak20.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "3":
						g_dsSpeak30.Play(0, 0);
						while (g_dsSpeak30.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "4":
						g_dsSpeak40.Play(0, 0);
						while (g_dsSpeak40.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "5":
						g_dsSpeak50.Play(0, 0);
						while (g_dsSpeak50.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "6":
						g_dsSpeak60.Play(0, 0);
						while (g_dsSpeak60.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "7":
						g_dsSpeak70.Play(0, 0);
						while (g_dsSpeak70.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "8":
						g_dsSpeak80.Play(0, 0);
						while (g_dsSpeak80.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
					case "9":
						g_dsSpeak90.Play(0, 0);
						while (g_dsSpeak90.Status.Playing)
						{
							Application.DoEvents();

						}
						break;
				}
				if (number.Substring(1, 1) != "0")
				{
					this.SpeakOneDigit(number.Substring(1, 1));
				}
			}

		}
		/// <summary>
		/// For example "305" says three, hundred, and then SpeakTenDigit("05") adds five. "100"
		/// ends after hundred because "00" is silent.
		/// </summary>
		public void SpeakHundredDigit(string number) //3
		{
			if (number.Substring(0, 1) == "0")
			{
				this.SpeakTenDigit(number.Substring(1, 2));
			}
			if (number.Substring(0, 1) != "0")
			{
				this.SpeakOneDigit(number.Substring(0, 1));
				g_dsSpeakHundred.Play(0, 0);
				while (g_dsSpeakHundred.Status.Playing)
				{
					Application.DoEvents();

				}

				this.SpeakTenDigit(number.Substring(1, 2));
			}
		}
		/// <summary>
		/// For example "2024" says two, thousand, and then "024" falls through to
		/// SpeakTenDigit("24").
		/// </summary>
		public void SpeakOneThousandDigit(string number) //4
		{
			if (number.Substring(0, 1) == "0")
			{
				this.SpeakHundredDigit(number.Substring(1, 3));
			}
			if (number.Substring(0, 1) != "0")
			{
				this.SpeakOneDigit(number.Substring(0, 1));
				g_dsSpeakThousand.Play(0, 0);
				while (g_dsSpeakThousand.Status.Playing)
				{
					Application.DoEvents();

				}
				this.SpeakHundredDigit(number.Substring(1, 3));
			}
		}
		/// <summary>
		/// The first two characters are spoken as one group, so "12345" says twelve, thousand,
		/// three hundred forty five.
		/// </summary>
		public void SpeakTenThousandDigit(string number) //5
		{
			if (number.Substring(0, 1) == "0")
			{
				this.SpeakOneThousandDigit(number.Substring(1, 4));

			}
			if (number.Substring(0, 1) != "0")
			{
				this.SpeakTenDigit(number.Substring(0, 2));
				g_dsSpeakThousand.Play(0, 0);
				while (g_dsSpeakThousand.Status.Playing)
				{
					Application.DoEvents();

				}

				this.SpeakHundredDigit(number.Substring(2, 3));
			}
		}
		/// <summary>
		/// For example "250000" says two hundred fifty, thousand, and the trailing "000" is silent.
		/// </summary>
		public void SpeakHundredThousandDigit(string number) //6
		{
			if (number.Substring(0, 1) == "0")
			{
				this.SpeakTenThousandDigit(number.Substring(1, 5));

			}
			if (number.Substring(0, 1) != "0")
			{
				this.SpeakHundredDigit(number.Substring(0, 3));
				g_dsSpeakThousand.Play(0, 0);
				while (g_dsSpeakThousand.Status.Playing)
				{
					Application.DoEvents();

				}

				this.SpeakHundredDigit(number.Substring(3, 3));
			}
		}

		/// <summary>
		/// Nulling the field is what lets SpeechOpen create a new buffer and turns the other speech
		/// methods into no-ops. With nothing open, this does nothing.
		/// </summary>
		public void SpeechClose()
		{
			if (g_dsSpeech != null)
			{
				g_dsSpeech.Stop();
				g_dsSpeech.Dispose();
				g_dsSpeech = null;
			}
		}

		/// <summary>
		/// Returns at once, so callers wait for the end by polling SpeechPlaying.
		/// </summary>
		public void SpeechPlay()
		{
			if (g_dsSpeech != null)
			{
				g_dsSpeech.Play(0, 0);
			}
		}

		public bool SpeechPlaying()
		{
			if (g_dsSpeech == null)
				return false;

			return g_dsSpeech.Status.Playing;
		}

		/// <summary>
		/// Closing first keeps only one speech file loaded, so the null check after it always
		/// passes.
		/// </summary>
		public void SpeechOpen(string file)
		{
			this.SpeechClose();

			if (g_dsSpeech == null)
			{
				g_dsSpeech = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
			}
		}

		/// <summary>
		/// Unlike SpeechClose, the buffer stays loaded and can be played again.
		/// </summary>
		public void SpeechStop()
		{
			if (g_dsSpeech != null)
			{
				g_dsSpeech.Stop();
			}
		}
	}
}
