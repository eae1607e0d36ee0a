#!/usr/bin/env python3
"""Stand-in for the two servers the program talks to, which cannot be had here:
the shop service (version info, customer-service QQ, shop upload, removelist.php)
and WeiDian's OAuth server (authorize page, access_token, refresh_token).
It keeps its shops, codes, tokens and unbind records in memory.

    python3 stubs/shop_service.py PORT [NEWEST_VERSION]

It serves both hosts' paths, also as an HTTP proxy target (the program writes
fixed http addresses; run it with http_proxy=http://127.0.0.1:PORT).
A code for a shop: open /oauth2/authorize?appkey=...&state=...&shop=SHOPNAME.
"""
import html, json, secrets, sys, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

APP_ID = "1001"  # this app's id at the shop service (banben_Array[1], medalid)
KEFU_QQ = "800000000"  # the customer-service QQ it hands out
EXPIRE_IN = 7200
lock = threading.Lock()
openids = {}   # shop name -> openid
codes = {}     # code -> shop name, None once used
refresh = {}   # refresh_token -> shop name
shops = {}     # shopid -> the uploaded fields
removes = []   # unbind records


def token_reply(shop, refresh_token=None):
    access_token, refresh_token = secrets.token_hex(16), refresh_token or secrets.token_hex(16)
    refresh[refresh_token] = shop
    return {"status": {"status_code": 0, "status_reason": "success"},
            "result": {"access_token": access_token, "expire_in": str(EXPIRE_IN),
                       "refresh_token": refresh_token, "openid": openids[shop], "shop_name": shop}}


def refusal(code, reason):
    return {"status": {"status_code": code, "status_reason": reason}, "result": None}


class Handler(BaseHTTPRequestHandler):
    def reply(self, body, content_type="application/json; charset=utf-8", encoding="utf-8"):
        if not isinstance(body, str):
            body = json.dumps(body, ensure_ascii=False)
        data = body.encode(encoding)
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path.encode("latin-1").decode("utf-8", "replace"))  # a shop name typed in raw UTF-8
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        if not url.path.endswith("/oauth2/authorize"):
            return self.send_error(404)
        shop = q.get("shop", "").strip()
        if not shop:
            hidden = "".join('<input type="hidden" name="%s" value="%s">' % (html.escape(k), html.escape(v))
                             for k, v in q.items())
            return self.reply('<form>%s店铺名：<input name="shop"> <button>授权</button></form>' % hidden,
                              "text/html; charset=utf-8")
        with lock:
            openids.setdefault(shop, str(100000 + len(openids)))
            code = secrets.token_hex(8)
            codes[code] = shop
        self.reply("<p>店铺 %s 的授权码：<b id=\"code\">%s</b></p>" % (html.escape(shop), code),
                   "text/html; charset=utf-8")

    def do_POST(self):
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        f = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        page = url.path.rsplit("/", 1)[-1]
        with lock:
            if page in ("api.php", "access_token"):
                shop = codes.get(f.get("code", ""), "")
                if shop is None:
                    return self.reply(refusal(10013, "code已被使用"))
                if not shop:
                    return self.reply(refusal(10013, "code无效"))
                codes[f["code"]] = None
                return self.reply(token_reply(shop))
            if page == "refresh_token":
                shop = refresh.get(f.get("refresh_token", ""))
                if shop is None:
                    return self.reply(refusal(10014, "refresh_token已失效"))
                return self.reply(token_reply(shop, f["refresh_token"]))
            if page == "banben.php":
                host = url.netloc or self.headers.get("Host", "")
                base = url.path[: url.path.rfind("/") + 1].lstrip("/")
                return self.reply("%s|%s|http://%s/|%s" % (NEWEST_VERSION, APP_ID, host, base), "text/plain; charset=utf-8")
            if page == "kefu.php":
                return self.reply("%s|%s" % (KEFU_QQ, "tencent://message/?uin=" + KEFU_QQ), "text/plain; charset=utf-8")
            if page == "addorupdate.php":
                if not f.get("shopid"):
                    return self.reply({"state": 0, "msg": "缺少店铺id"})
                known = f["shopid"] in shops
                shops[f["shopid"]] = f
                if known:
                    removes.append({"id": str(len(removes) + 1), "uid": f.get("usertoken", ""),
                                    "change_bdtime": str(int(time.time())), "medalid": f.get("appid", "")})
                return self.reply({"state": 1, "msg": "更新成功" if known else "添加成功"})
            if page == "removelist.php":
                found = [r for r in removes if r["uid"] == f.get("usertoken", "") and r["medalid"] == f.get("medalid")]
                body = {"state": 1, "removelist": found} if found else {"state": 0, "msg": "暂无解绑记录"}
                return self.reply(body, "application/json; charset=gbk", "gbk")
        self.send_error(404)


if __name__ == "__main__":
    port = int(sys.argv[1])
    NEWEST_VERSION = sys.argv[2] if len(sys.argv) > 2 else "1.0.0"
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
