#!/usr/bin/env python3
"""Stand-in (not the real services) for the web hosts that Form1.cs calls:
the iciba sentence of the day (open.iciba.com/dsapi/), the Youdao translation
API (fanyi.youdao.com/openapi.do), the iciba dictionary
(dict-co.iciba.com/api/dictionary.php) and the mp3 files its replies name.
It is an HTTP proxy on 127.0.0.1: point http_proxy at it. Its answers are
made from stubs/words.json; the mp3 files are spoken by espeak-ng and encoded
by lame. Usage: python3 stubs/server.py [port]  (prints the port it listens on)
"""
import datetime, json, os, re, subprocess, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "words.json"), encoding="utf-8") as f:
    DATA = json.load(f)
WORDS = DATA["words"]
# English words only as whole words; longest first so phrases win
PATTERN = re.compile("|".join(
    r"(?<![a-z])%s(?![a-z])" % re.escape(w) if w.isascii() else re.escape(w)
    for w in sorted(WORDS, key=len, reverse=True)), re.IGNORECASE)
MP3 = re.compile(r"^/mp3/(en-gb|en-us|cmn)/(.+)\.mp3$")


def mp3_url(voice, word):
    return "http://dict-co.iciba.com/mp3/%s/%s.mp3" % (voice, quote(word))


def sentence():
    today = datetime.date.today()
    s = DATA["sentences"][today.toordinal() % len(DATA["sentences"])]
    return {"content": s["content"], "note": s["note"], "dateline": today.isoformat()}


def youdao(q):
    reply = {"errorCode": 0, "query": q,
             "translation": [PATTERN.sub(lambda m: WORDS[m.group(0).lower()]["to"], q)]}
    entry = WORDS.get(q.strip().lower())
    if entry:
        reply["basic"] = {"explains": entry["explains"]}
        reply["web"] = entry["web"]
    return reply


def dictionary(w):
    word = w.strip().lower()
    entry = WORDS.get(word)
    if not entry:
        return {"word_name": w}
    if "pinyin" in entry:
        symbol = {"word_symbol": entry["pinyin"], "symbol_mp3": mp3_url("cmn", word),
                  "parts": [{"means": [{"word_mean": m} for m in entry["means"]]}]}
    else:
        symbol = {"ph_en": entry["ph_en"], "ph_am": entry["ph_am"],
                  "ph_en_mp3": mp3_url("en-gb", word), "ph_am_mp3": mp3_url("en-us", word),
                  "parts": entry["parts"]}
    return {"word_name": w, "symbols": [symbol]}


def speak(voice, text):
    with tempfile.TemporaryDirectory() as tmp:
        wav, mp3 = os.path.join(tmp, "w.wav"), os.path.join(tmp, "w.mp3")
        subprocess.run(["espeak-ng", "-v", voice, "-w", wav, text], check=True)
        subprocess.run(["lame", "--quiet", wav, mp3], check=True)
        with open(mp3, "rb") as f:
            return f.read()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        args = {k: v[0] for k, v in parse_qs(url.query).items()}
        body, kind = None, "application/json; charset=utf-8"
        if url.path == "/dsapi/":
            body = sentence()
        elif url.path == "/openapi.do" and "q" in args:
            body = youdao(args["q"])
        elif url.path == "/api/dictionary.php" and "w" in args:
            body = dictionary(args["w"])
        elif MP3.match(url.path):
            voice, word = MP3.match(url.path).groups()
            body, kind = speak(voice, unquote(word)), "audio/mpeg"
        if body is None:
            self.send_error(404)
            return
        if kind != "audio/mpeg":
            # the real services write / as \/
            body = json.dumps(body).replace("/", "\\/").encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8088), Handler)
    print(server.server_port, flush=True)
    server.serve_forever()
