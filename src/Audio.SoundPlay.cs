/*
 * Starts playback of one of a hundred DirectSound buffers, held in the fields g_dsSound1 through
 * g_dsSound100, chosen by the integer passed to SoundPlay. The method runs a fixed chain of paired
 * if statements, one pair per number. Only the pair whose literal number equals the argument can
 * act, and within that pair the loop flag picks either a one-shot play or a play with the Looping
 * flag. A field that is still null is passed over without error, so buffers must be assigned on
 * this same Audio instance before a call can be heard. The code only issues Play: it never stops,
 * rewinds, creates or releases a buffer.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX {
    public partial class Audio : Form {
        /// <summary>
        /// Returns nothing, so the caller cannot tell a call that plays a sound from one that skips
        /// an unloaded or unknown number. Valid numbers are 1 through 100; any other value, such as
        /// 0, -3 or 101, matches none of the tests, and the call returns having done nothing. Each
        /// if begins with the number comparison, so the &amp;&amp; short-circuit stops there for
        /// every non-matching pair and never reads that pair's field. Example: SoundPlay(2, false)
        /// fails the first term of every pair except pair 2 and plays g_dsSound2 once.
        /// </summary>
        public void SoundPlay(int sound, bool loop) {
            // One-shot branch for sound 1: it needs the number to match, g_dsSound1 to be assigned
            // and loop to be false. The null test has to stay ahead of the Play call in the &&
            // chain. If it were dropped or moved after it, an unloaded slot would throw a
            // NullReferenceException instead of being skipped.
            if (sound == 1 && g_dsSound1 != null && !loop) {
                // new BufferPlayFlags() is the enum's zero value, the same as
                // BufferPlayFlags.Default, so the buffer plays once from its current play position
                // to its end and then stops. Every one-shot call in the method uses this same
                // expression.
                g_dsSound1.Play(0, new BufferPlayFlags());
            }
            // Looping branch for sound 1. It repeats the number and null tests but leaves the loop
            // test to the inner if, so together with the block above exactly one Play runs for a
            // loaded sound. SoundPlay(1, true) skips the block above on its !loop term and plays
            // here. SoundPlay(1, false) plays above, then enters this block only to stop at the
            // inner test.
            if (sound == 1 && g_dsSound1 != null) {
                if (loop) {
                    // BufferPlayFlags.Looping makes DirectSound wrap back to the start of the
                    // buffer each time it reaches the end and keep playing until Stop is called on
                    // it. Nothing in this method calls Stop, so a looped sound keeps playing after
                    // SoundPlay returns.
                    g_dsSound1.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Sound 2 has the same shape as sound 1, with g_dsSound2 in place of g_dsSound1. The
            // pairs share no code, so any change to how sounds are played, such as different flags
            // or priority, has to be made in all two hundred if statements to keep every number
            // behaving alike.
            if (sound == 2 && g_dsSound2 != null && !loop) {
                // The first argument of Play is the priority. DirectSound requires it to be 0
                // unless the buffer was created with deferred voice allocation, and every call in
                // this method passes 0.
                g_dsSound2.Play(0, new BufferPlayFlags());
            }
            // SoundPlay(2, true) arrives here after the block above failed on !loop. This test
            // reads g_dsSound2 again, and if the field is null the inner if and the Play call are
            // never reached.
            if (sound == 2 && g_dsSound2 != null) {
                if (loop) {
                    g_dsSound2.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 3 && g_dsSound3 != null && !loop) {
                // A DirectSound buffer holds only one playing instance. If g_dsSound3 is already
                // sounding, this call does not start a second, overlapping copy; playback carries
                // on from the current position under the flags given here.
                g_dsSound3.Play(0, new BufferPlayFlags());
            }
            if (sound == 3 && g_dsSound3 != null) {
                if (loop) {
                    // Play on a buffer that is already playing updates its flags in place. So a
                    // one-shot g_dsSound3 that is still sounding switches to looping on this call.
                    // In the other direction, a one-shot call on a looping buffer lets it finish
                    // its current pass and then stop.
                    g_dsSound3.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Example for sound 4 with g_dsSound4 null: SoundPlay(4, false) fails this if on the
            // null test, and SoundPlay(4, true) fails the next one on the same test. Both return
            // with no sound and no exception, which is how an unloaded slot is skipped.
            if (sound == 4 && g_dsSound4 != null && !loop) {
                g_dsSound4.Play(0, new BufferPlayFlags());
            }
            if (sound == 4 && g_dsSound4 != null) {
                if (loop) {
                    g_dsSound4.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The mapping from number to field is fixed by literals: 5 always selects g_dsSound5.
            // Changing a sound's number means editing both if statements of its pair and keeping
            // the literal and the field name in step, because a mismatch plays a different buffer
            // with no error.
            if (sound == 5 && g_dsSound5 != null && !loop) {
                g_dsSound5.Play(0, new BufferPlayFlags());
            }
            if (sound == 5 && g_dsSound5 != null) {
                if (loop) {
                    g_dsSound5.Play(0, BufferPlayFlags.Looping);
                }
            }

            // No exception is caught anywhere in the method. If Play on g_dsSound6 throws, the
            // exception propagates to the caller of SoundPlay, and the pairs after this one are
            // not evaluated on that call.
            if (sound == 6 && g_dsSound6 != null && !loop) {
                g_dsSound6.Play(0, new BufferPlayFlags());
            }
            if (sound == 6 && g_dsSound6 != null) {
                if (loop) {
                    g_dsSound6.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Trace for SoundPlay(7, true) with g_dsSound7 assigned: this if fails on !loop, the
            // next one passes its number and null tests, the inner if passes, and g_dsSound7
            // starts looping.
            if (sound == 7 && g_dsSound7 != null && !loop) {
                g_dsSound7.Play(0, new BufferPlayFlags());
            }
            if (sound == 7 && g_dsSound7 != null) {
                if (loop) {
                    g_dsSound7.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The order of the pairs does not affect the outcome. Only one literal can equal the
            // argument and each pair touches its own field, so a pair can be moved within the
            // chain without changing what is played.
            if (sound == 8 && g_dsSound8 != null && !loop) {
                g_dsSound8.Play(0, new BufferPlayFlags());
            }
            if (sound == 8 && g_dsSound8 != null) {
                if (loop) {
                    g_dsSound8.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Each field is read at the moment of the call, not cached. Assigning g_dsSound9
            // between calls makes sound 9 playable from the next call on, and setting it back to
            // null makes it silent again with no other step.
            if (sound == 9 && g_dsSound9 != null && !loop) {
                g_dsSound9.Play(0, new BufferPlayFlags());
            }
            if (sound == 9 && g_dsSound9 != null) {
                if (loop) {
                    g_dsSound9.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Play returns as soon as playback has started, and the audio continues in the
            // background. SoundPlay therefore does not wait for the length of a sound before
            // returning.
            if (sound == 10 && g_dsSound10 != null && !loop) {
                g_dsSound10.Play(0, new BufferPlayFlags());
            }
            if (sound == 10 && g_dsSound10 != null) {
                if (loop) {
                    g_dsSound10.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Each number has its own buffer, so different sounds mix. SoundPlay(11, true)
            // followed by SoundPlay(12, false) leaves 11 looping while 12 plays once over it.
            if (sound == 11 && g_dsSound11 != null && !loop) {
                g_dsSound11.Play(0, new BufferPlayFlags());
            }
            if (sound == 11 && g_dsSound11 != null) {
                if (loop) {
                    g_dsSound11.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Play starts from the buffer's current play position, and this method never sets that
            // position, so it does not rewind g_dsSound12 before playing.
            if (sound == 12 && g_dsSound12 != null && !loop) {
                g_dsSound12.Play(0, new BufferPlayFlags());
            }
            if (sound == 12 && g_dsSound12 != null) {
                if (loop) {
                    g_dsSound12.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Every call evaluates all two hundred outer if tests, one hundred pairs of two,
            // because no branch returns early. For the ninety-nine non-matching pairs, each test
            // costs a single integer comparison.
            if (sound == 13 && g_dsSound13 != null && !loop) {
                g_dsSound13.Play(0, new BufferPlayFlags());
            }
            if (sound == 13 && g_dsSound13 != null) {
                if (loop) {
                    g_dsSound13.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 14 && g_dsSound14 != null && !loop) {
                g_dsSound14.Play(0, new BufferPlayFlags());
            }
            if (sound == 14 && g_dsSound14 != null) {
                if (loop) {
                    g_dsSound14.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The loop argument only chooses between the two Play flag values. It plays no part in
            // picking the buffer, which the number alone decides.
            if (sound == 15 && g_dsSound15 != null && !loop) {
                g_dsSound15.Play(0, new BufferPlayFlags());
            }
            if (sound == 15 && g_dsSound15 != null) {
                if (loop) {
                    g_dsSound15.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 16 && g_dsSound16 != null && !loop) {
                g_dsSound16.Play(0, new BufferPlayFlags());
            }
            // Calling SoundPlay(16, true) while g_dsSound16 is already looping issues Play again
            // with the same flag. Playback continues where it is, without restarting or doubling
            // the sound.
            if (sound == 16 && g_dsSound16 != null) {
                if (loop) {
                    g_dsSound16.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 17 && g_dsSound17 != null && !loop) {
                g_dsSound17.Play(0, new BufferPlayFlags());
            }
            if (sound == 17 && g_dsSound17 != null) {
                if (loop) {
                    g_dsSound17.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 18 && g_dsSound18 != null && !loop) {
                g_dsSound18.Play(0, new BufferPlayFlags());
            }
            if (sound == 18 && g_dsSound18 != null) {
                if (loop) {
                    g_dsSound18.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 19 && g_dsSound19 != null && !loop) {
                g_dsSound19.Play(0, new BufferPlayFlags());
            }
            if (sound == 19 && g_dsSound19 != null) {
                if (loop) {
                    g_dsSound19.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The only readiness condition checked is that the field is non-null. Nothing checks
            // whether the buffer holds data, so any assigned buffer counts as loaded for sound 20.
            if (sound == 20 && g_dsSound20 != null && !loop) {
                g_dsSound20.Play(0, new BufferPlayFlags());
            }
            if (sound == 20 && g_dsSound20 != null) {
                if (loop) {
                    g_dsSound20.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 21 && g_dsSound21 != null && !loop) {
                g_dsSound21.Play(0, new BufferPlayFlags());
            }
            if (sound == 21 && g_dsSound21 != null) {
                if (loop) {
                    g_dsSound21.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 22 && g_dsSound22 != null && !loop) {
                g_dsSound22.Play(0, new BufferPlayFlags());
            }
            if (sound == 22 && g_dsSound22 != null) {
                if (loop) {
                    g_dsSound22.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 23 && g_dsSound23 != null && !loop) {
                g_dsSound23.Play(0, new BufferPlayFlags());
            }
            if (sound == 23 && g_dsSound23 != null) {
                if (loop) {
                    g_dsSound23.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 24 && g_dsSound24 != null && !loop) {
                g_dsSound24.Play(0, new BufferPlayFlags());
            }
            if (sound == 24 && g_dsSound24 != null) {
                if (loop) {
                    g_dsSound24.Play(0, BufferPlayFlags.Looping);
                }
            }

            // For a call with sound 25, pairs 1 through 24 have already been passed on their first
            // term. Pairs 26 through 100 are passed the same way after this pair acts, because a
            // match does not end the method.
            if (sound == 25 && g_dsSound25 != null && !loop) {
                g_dsSound25.Play(0, new BufferPlayFlags());
            }
            if (sound == 25 && g_dsSound25 != null) {
                if (loop) {
                    g_dsSound25.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 26 && g_dsSound26 != null && !loop) {
                g_dsSound26.Play(0, new BufferPlayFlags());
            }
            if (sound == 26 && g_dsSound26 != null) {
                if (loop) {
                    g_dsSound26.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Sound 27 traced with loop false and g_dsSound27 assigned: this if is true and plays
            // once. The next if is also entered, since its outer test ignores loop, and its inner
            // test declines, giving one Play in total.
            if (sound == 27 && g_dsSound27 != null && !loop) {
                g_dsSound27.Play(0, new BufferPlayFlags());
            }
            if (sound == 27 && g_dsSound27 != null) {
                if (loop) {
                    g_dsSound27.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 28 && g_dsSound28 != null && !loop) {
                g_dsSound28.Play(0, new BufferPlayFlags());
            }
            if (sound == 28 && g_dsSound28 != null) {
                if (loop) {
                    g_dsSound28.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 29 && g_dsSound29 != null && !loop) {
                g_dsSound29.Play(0, new BufferPlayFlags());
            }
            if (sound == 29 && g_dsSound29 != null) {
                if (loop) {
                    g_dsSound29.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 30 && g_dsSound30 != null && !loop) {
                g_dsSound30.Play(0, new BufferPlayFlags());
            }
            if (sound == 30 && g_dsSound30 != null) {
                if (loop) {
                    g_dsSound30.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 31 && g_dsSound31 != null && !loop) {
                g_dsSound31.Play(0, new BufferPlayFlags());
            }
            if (sound == 31 && g_dsSound31 != null) {
                if (loop) {
                    g_dsSound31.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 32 && g_dsSound32 != null && !loop) {
                g_dsSound32.Play(0, new BufferPlayFlags());
            }
            if (sound == 32 && g_dsSound32 != null) {
                if (loop) {
                    g_dsSound32.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 33 && g_dsSound33 != null && !loop) {
                g_dsSound33.Play(0, new BufferPlayFlags());
            }
            if (sound == 33 && g_dsSound33 != null) {
                if (loop) {
                    g_dsSound33.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 34 && g_dsSound34 != null && !loop) {
                g_dsSound34.Play(0, new BufferPlayFlags());
            }
            if (sound == 34 && g_dsSound34 != null) {
                if (loop) {
                    g_dsSound34.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 35 && g_dsSound35 != null && !loop) {
                g_dsSound35.Play(0, new BufferPlayFlags());
            }
            if (sound == 35 && g_dsSound35 != null) {
                if (loop) {
                    g_dsSound35.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 36 && g_dsSound36 != null && !loop) {
                g_dsSound36.Play(0, new BufferPlayFlags());
            }
            if (sound == 36 && g_dsSound36 != null) {
                if (loop) {
                    g_dsSound36.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 37 && g_dsSound37 != null && !loop) {
                g_dsSound37.Play(0, new BufferPlayFlags());
            }
            if (sound == 37 && g_dsSound37 != null) {
                if (loop) {
                    g_dsSound37.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 38 && g_dsSound38 != null && !loop) {
                g_dsSound38.Play(0, new BufferPlayFlags());
            }
            if (sound == 38 && g_dsSound38 != null) {
                if (loop) {
                    g_dsSound38.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 39 && g_dsSound39 != null && !loop) {
                g_dsSound39.Play(0, new BufferPlayFlags());
            }
            if (sound == 39 && g_dsSound39 != null) {
                if (loop) {
                    g_dsSound39.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 40 && g_dsSound40 != null && !loop) {
                g_dsSound40.Play(0, new BufferPlayFlags());
            }
            if (sound == 40 && g_dsSound40 != null) {
                if (loop) {
                    g_dsSound40.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Sound 41 maps to g_dsSound41 through the literal in both tests of its pair. The two
            // literals in a pair must agree; otherwise one value of loop would play one buffer and
            // the other value a different one.
            if (sound == 41 && g_dsSound41 != null && !loop) {
                g_dsSound41.Play(0, new BufferPlayFlags());
            }
            if (sound == 41 && g_dsSound41 != null) {
                if (loop) {
                    g_dsSound41.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 42 && g_dsSound42 != null && !loop) {
                g_dsSound42.Play(0, new BufferPlayFlags());
            }
            if (sound == 42 && g_dsSound42 != null) {
                if (loop) {
                    g_dsSound42.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 43 && g_dsSound43 != null && !loop) {
                g_dsSound43.Play(0, new BufferPlayFlags());
            }
            if (sound == 43 && g_dsSound43 != null) {
                if (loop) {
                    g_dsSound43.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 44 && g_dsSound44 != null && !loop) {
                g_dsSound44.Play(0, new BufferPlayFlags());
            }
            if (sound == 44 && g_dsSound44 != null) {
                if (loop) {
                    g_dsSound44.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 45 && g_dsSound45 != null && !loop) {
                g_dsSound45.Play(0, new BufferPlayFlags());
            }
            if (sound == 45 && g_dsSound45 != null) {
                if (loop) {
                    g_dsSound45.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 46 && g_dsSound46 != null && !loop) {
                g_dsSound46.Play(0, new BufferPlayFlags());
            }
            if (sound == 46 && g_dsSound46 != null) {
                if (loop) {
                    g_dsSound46.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 47 && g_dsSound47 != null && !loop) {
                g_dsSound47.Play(0, new BufferPlayFlags());
            }
            if (sound == 47 && g_dsSound47 != null) {
                if (loop) {
                    g_dsSound47.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 48 && g_dsSound48 != null && !loop) {
                g_dsSound48.Play(0, new BufferPlayFlags());
            }
            if (sound == 48 && g_dsSound48 != null) {
                if (loop) {
                    g_dsSound48.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 49 && g_dsSound49 != null && !loop) {
                g_dsSound49.Play(0, new BufferPlayFlags());
            }
            if (sound == 49 && g_dsSound49 != null) {
                if (loop) {
                    g_dsSound49.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The chain has no gaps: every integer from 1 to 100, including 50 here, has a pair. A
            // number in that range is therefore skipped only when its field is null.
            if (sound == 50 && g_dsSound50 != null && !loop) {
                g_dsSound50.Play(0, new BufferPlayFlags());
            }
            if (sound == 50 && g_dsSound50 != null) {
                if (loop) {
                    g_dsSound50.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 51 && g_dsSound51 != null && !loop) {
                g_dsSound51.Play(0, new BufferPlayFlags());
            }
            if (sound == 51 && g_dsSound51 != null) {
                if (loop) {
                    g_dsSound51.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 52 && g_dsSound52 != null && !loop) {
                g_dsSound52.Play(0, new BufferPlayFlags());
            }
            if (sound == 52 && g_dsSound52 != null) {
                if (loop) {
                    g_dsSound52.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 53 && g_dsSound53 != null && !loop) {
                g_dsSound53.Play(0, new BufferPlayFlags());
            }
            if (sound == 53 && g_dsSound53 != null) {
                if (loop) {
                    g_dsSound53.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 54 && g_dsSound54 != null && !loop) {
                g_dsSound54.Play(0, new BufferPlayFlags());
            }
            if (sound == 54 && g_dsSound54 != null) {
                if (loop) {
                    g_dsSound54.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 55 && g_dsSound55 != null && !loop) {
                g_dsSound55.Play(0, new BufferPlayFlags());
            }
            if (sound == 55 && g_dsSound55 != null) {
                if (loop) {
                    g_dsSound55.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 56 && g_dsSound56 != null && !loop) {
                g_dsSound56.Play(0, new BufferPlayFlags());
            }
            if (sound == 56 && g_dsSound56 != null) {
                if (loop) {
                    g_dsSound56.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 57 && g_dsSound57 != null && !loop) {
                g_dsSound57.Play(0, new BufferPlayFlags());
            }
            if (sound == 57 && g_dsSound57 != null) {
                if (loop) {
                    g_dsSound57.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 58 && g_dsSound58 != null && !loop) {
                g_dsSound58.Play(0, new BufferPlayFlags());
            }
            if (sound == 58 && g_dsSound58 != null) {
                if (loop) {
                    g_dsSound58.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 59 && g_dsSound59 != null && !loop) {
                g_dsSound59.Play(0, new BufferPlayFlags());
            }
            if (sound == 59 && g_dsSound59 != null) {
                if (loop) {
                    g_dsSound59.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 60 && g_dsSound60 != null && !loop) {
                // Two quick calls for sound 60 do not queue two passes. The second call finds the
                // buffer already playing and only updates its flags.
                g_dsSound60.Play(0, new BufferPlayFlags());
            }
            if (sound == 60 && g_dsSound60 != null) {
                if (loop) {
                    g_dsSound60.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 61 && g_dsSound61 != null && !loop) {
                g_dsSound61.Play(0, new BufferPlayFlags());
            }
            if (sound == 61 && g_dsSound61 != null) {
                if (loop) {
                    g_dsSound61.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 62 && g_dsSound62 != null && !loop) {
                g_dsSound62.Play(0, new BufferPlayFlags());
            }
            if (sound == 62 && g_dsSound62 != null) {
                if (loop) {
                    g_dsSound62.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 63 && g_dsSound63 != null && !loop) {
                g_dsSound63.Play(0, new BufferPlayFlags());
            }
            if (sound == 63 && g_dsSound63 != null) {
                if (loop) {
                    g_dsSound63.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 64 && g_dsSound64 != null && !loop) {
                g_dsSound64.Play(0, new BufferPlayFlags());
            }
            if (sound == 64 && g_dsSound64 != null) {
                if (loop) {
                    g_dsSound64.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 65 && g_dsSound65 != null && !loop) {
                g_dsSound65.Play(0, new BufferPlayFlags());
            }
            if (sound == 65 && g_dsSound65 != null) {
                if (loop) {
                    g_dsSound65.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 66 && g_dsSound66 != null && !loop) {
                g_dsSound66.Play(0, new BufferPlayFlags());
            }
            if (sound == 66 && g_dsSound66 != null) {
                if (loop) {
                    g_dsSound66.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 67 && g_dsSound67 != null && !loop) {
                g_dsSound67.Play(0, new BufferPlayFlags());
            }
            if (sound == 67 && g_dsSound67 != null) {
                if (loop) {
                    g_dsSound67.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 68 && g_dsSound68 != null && !loop) {
                g_dsSound68.Play(0, new BufferPlayFlags());
            }
            if (sound == 68 && g_dsSound68 != null) {
                if (loop) {
                    g_dsSound68.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 69 && g_dsSound69 != null && !loop) {
                g_dsSound69.Play(0, new BufferPlayFlags());
            }
            if (sound == 69 && g_dsSound69 != null) {
                if (loop) {
                    g_dsSound69.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 70 && g_dsSound70 != null && !loop) {
                g_dsSound70.Play(0, new BufferPlayFlags());
            }
            if (sound == 70 && g_dsSound70 != null) {
                if (loop) {
                    g_dsSound70.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 71 && g_dsSound71 != null && !loop) {
                g_dsSound71.Play(0, new BufferPlayFlags());
            }
            if (sound == 71 && g_dsSound71 != null) {
                if (loop) {
                    g_dsSound71.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 72 && g_dsSound72 != null && !loop) {
                g_dsSound72.Play(0, new BufferPlayFlags());
            }
            if (sound == 72 && g_dsSound72 != null) {
                if (loop) {
                    g_dsSound72.Play(0, BufferPlayFlags.Looping);
                }
            }

            // The method keeps no state of its own. The outcome for sound 73 depends only on this
            // call's arguments and on g_dsSound73, not on earlier calls for other numbers.
            if (sound == 73 && g_dsSound73 != null && !loop) {
                g_dsSound73.Play(0, new BufferPlayFlags());
            }
            if (sound == 73 && g_dsSound73 != null) {
                if (loop) {
                    g_dsSound73.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 74 && g_dsSound74 != null && !loop) {
                g_dsSound74.Play(0, new BufferPlayFlags());
            }
            if (sound == 74 && g_dsSound74 != null) {
                if (loop) {
                    g_dsSound74.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 75 && g_dsSound75 != null && !loop) {
                g_dsSound75.Play(0, new BufferPlayFlags());
            }
            if (sound == 75 && g_dsSound75 != null) {
                if (loop) {
                    g_dsSound75.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 76 && g_dsSound76 != null && !loop) {
                g_dsSound76.Play(0, new BufferPlayFlags());
            }
            if (sound == 76 && g_dsSound76 != null) {
                if (loop) {
                    g_dsSound76.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 77 && g_dsSound77 != null && !loop) {
                g_dsSound77.Play(0, new BufferPlayFlags());
            }
            if (sound == 77 && g_dsSound77 != null) {
                if (loop) {
                    g_dsSound77.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 78 && g_dsSound78 != null && !loop) {
                g_dsSound78.Play(0, new BufferPlayFlags());
            }
            if (sound == 78 && g_dsSound78 != null) {
                if (loop) {
                    g_dsSound78.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 79 && g_dsSound79 != null && !loop) {
                g_dsSound79.Play(0, new BufferPlayFlags());
            }
            if (sound == 79 && g_dsSound79 != null) {
                if (loop) {
                    g_dsSound79.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 80 && g_dsSound80 != null && !loop) {
                g_dsSound80.Play(0, new BufferPlayFlags());
            }
            if (sound == 80 && g_dsSound80 != null) {
                if (loop) {
                    g_dsSound80.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 81 && g_dsSound81 != null && !loop) {
                g_dsSound81.Play(0, new BufferPlayFlags());
            }
            if (sound == 81 && g_dsSound81 != null) {
                if (loop) {
                    g_dsSound81.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 82 && g_dsSound82 != null && !loop) {
                g_dsSound82.Play(0, new BufferPlayFlags());
            }
            if (sound == 82 && g_dsSound82 != null) {
                if (loop) {
                    g_dsSound82.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 83 && g_dsSound83 != null && !loop) {
                g_dsSound83.Play(0, new BufferPlayFlags());
            }
            if (sound == 83 && g_dsSound83 != null) {
                if (loop) {
                    g_dsSound83.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 84 && g_dsSound84 != null && !loop) {
                g_dsSound84.Play(0, new BufferPlayFlags());
            }
            if (sound == 84 && g_dsSound84 != null) {
                if (loop) {
                    g_dsSound84.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 85 && g_dsSound85 != null && !loop) {
                g_dsSound85.Play(0, new BufferPlayFlags());
            }
            if (sound == 85 && g_dsSound85 != null) {
                if (loop) {
                    g_dsSound85.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 86 && g_dsSound86 != null && !loop) {
                g_dsSound86.Play(0, new BufferPlayFlags());
            }
            if (sound == 86 && g_dsSound86 != null) {
                // The loop test sits inside this block rather than in its condition. A looping
                // call with a null g_dsSound86 therefore stops at the outer null test, and the
                // inner test is reached only for an assigned buffer.
                if (loop) {
                    g_dsSound86.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 87 && g_dsSound87 != null && !loop) {
                g_dsSound87.Play(0, new BufferPlayFlags());
            }
            if (sound == 87 && g_dsSound87 != null) {
                if (loop) {
                    g_dsSound87.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 88 && g_dsSound88 != null && !loop) {
                g_dsSound88.Play(0, new BufferPlayFlags());
            }
            if (sound == 88 && g_dsSound88 != null) {
                if (loop) {
                    g_dsSound88.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 89 && g_dsSound89 != null && !loop) {
                g_dsSound89.Play(0, new BufferPlayFlags());
            }
            if (sound == 89 && g_dsSound89 != null) {
                if (loop) {
                    g_dsSound89.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 90 && g_dsSound90 != null && !loop) {
                g_dsSound90.Play(0, new BufferPlayFlags());
            }
            if (sound == 90 && g_dsSound90 != null) {
                if (loop) {
                    g_dsSound90.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 91 && g_dsSound91 != null && !loop) {
                g_dsSound91.Play(0, new BufferPlayFlags());
            }
            if (sound == 91 && g_dsSound91 != null) {
                if (loop) {
                    g_dsSound91.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 92 && g_dsSound92 != null && !loop) {
                g_dsSound92.Play(0, new BufferPlayFlags());
            }
            if (sound == 92 && g_dsSound92 != null) {
                if (loop) {
                    g_dsSound92.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 93 && g_dsSound93 != null && !loop) {
                g_dsSound93.Play(0, new BufferPlayFlags());
            }
            if (sound == 93 && g_dsSound93 != null) {
                if (loop) {
                    g_dsSound93.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 94 && g_dsSound94 != null && !loop) {
                g_dsSound94.Play(0, new BufferPlayFlags());
            }
            if (sound == 94 && g_dsSound94 != null) {
                if (loop) {
                    g_dsSound94.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 95 && g_dsSound95 != null && !loop) {
                g_dsSound95.Play(0, new BufferPlayFlags());
            }
            if (sound == 95 && g_dsSound95 != null) {
                if (loop) {
                    g_dsSound95.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 96 && g_dsSound96 != null && !loop) {
                g_dsSound96.Play(0, new BufferPlayFlags());
            }
            if (sound == 96 && g_dsSound96 != null) {
                if (loop) {
                    g_dsSound96.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 97 && g_dsSound97 != null && !loop) {
                g_dsSound97.Play(0, new BufferPlayFlags());
            }
            if (sound == 97 && g_dsSound97 != null) {
                if (loop) {
                    g_dsSound97.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 98 && g_dsSound98 != null && !loop) {
                g_dsSound98.Play(0, new BufferPlayFlags());
            }
            if (sound == 98 && g_dsSound98 != null) {
                if (loop) {
                    g_dsSound98.Play(0, BufferPlayFlags.Looping);
                }
            }

            if (sound == 99 && g_dsSound99 != null && !loop) {
                g_dsSound99.Play(0, new BufferPlayFlags());
            }
            if (sound == 99 && g_dsSound99 != null) {
                if (loop) {
                    g_dsSound99.Play(0, BufferPlayFlags.Looping);
                }
            }

            // Sound 100 is the highest number tested, and the method ends after this pair. A value
            // above 100 has passed through every pair without a match and returns having played
            // nothing.
            if (sound == 100 && g_dsSound100 != null && !loop) {
                g_dsSound100.Play(0, new BufferPlayFlags());
            }
            if (sound == 100 && g_dsSound100 != null) {
                if (loop) {
                    // With SoundPlay(100, true), the ninety-nine earlier pairs fail on their
                    // number tests and the one-shot block above fails on !loop, so this is the
                    // single Play the call makes.
                    g_dsSound100.Play(0, BufferPlayFlags.Looping);
                }
            }
        }
    }
}
