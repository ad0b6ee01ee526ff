#!/usr/bin/env python3
"""Stand-in for the ad network's server, which can't be had here.

It is a plain stand-in, not the real service: it serves the API that the desktop client calls
(svc_fclient.php on clientservice.example and adnetwork.example, one set of accounts, over https
only) and the ad images under /adimages/, keeping everything in memory while it runs. Mail is not
sent: the confirmation code is printed on the output. It listens on 127.0.0.1 as the client's HTTP
proxy, and answers an https tunnel itself with the certificate stubs/adnetwork.crt, which it makes
on its first start and which the client's Mono must trust:

    python3 stubs/adnetwork.py --port 8380
    cert-sync --user stubs/adnetwork.crt
    http_proxy=http://127.0.0.1:8380 mono src/bin/Debug/SelreTor.exe
"""
import argparse
import hashlib
import os
import re
import ssl
import subprocess
import threading
import time
import urllib.request
from email import policy
from email.parser import BytesParser
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote_plus, urlsplit
from xml.sax.saxutils import escape

HOSTS = ("adnetwork.example", "clientservice.example")
API_PATH = "/svc_fclient.php"
EMAIL = re.compile(r"[.\-_+a-z0-9]+@([a-z0-9][\-a-z0-9]*\.)+[a-z]{2,}", re.I)

STATUSES = [("0", "All ads"), ("1", "Active"), ("2", "On moderation"),
            ("21", "Active, changes on moderation"), ("24", "Stopped, changes on moderation"),
            ("3", "Rejected"), ("4", "Stopped"), ("5", "Archived")]
STATUS_NAMES = dict(STATUSES)
CATEGORIES = [("1", "Clothes & shoes"), ("2", "Computers"), ("3", "Home & garden"),
              ("4", "Services"), ("5", "Travel")]
REGIONS = [("1", "Worldwide"), ("2", "Europe"), ("3", "North America"), ("4", "Asia & Pacific")]
MODERATION_COMMENT = "The ad waits for the network's script on its website."


class Store:
    """Accounts, websites and ads, all in memory."""

    def __init__(self):
        self.lock = threading.Lock()
        self.accounts = {}   # email -> dict(id, p, code, confirmed)
        self.websites = {}   # id -> dict(id, userid, domain, protocol, www, folder, installed)
        self.ads = {}        # id -> dict(id, userid, websiteid, url, title, ...)
        self.images = {}     # (userid, adid) -> bytes
        self.pending_image = {}  # userid -> bytes
        self.next_id = 1

    def new_id(self):
        self.next_id += 1
        return self.next_id

    def user(self, form):
        acc = self.accounts.get(form.get("l", "").lower())
        if acc and acc["confirmed"] and acc["p"] == form.get("p", ""):
            return acc
        return None

    # --- websites and statuses ---------------------------------------------------------

    @staticmethod
    def site_address(site):
        return ("https://" if site["protocol"] == "1" else "http://") + \
            ("www." if site["www"] == "1" else "") + site["domain"]

    def website_for(self, userid, url):
        parts = urlsplit(url)
        netloc = parts.netloc.lower()
        domain = netloc[4:] if netloc.startswith("www.") else netloc
        for site in self.websites.values():
            if site["userid"] == userid and site["domain"] == domain:
                return site
        sid = self.new_id()
        site = dict(id=sid, userid=userid, domain=domain,
                    protocol="1" if parts.scheme == "https" else "0",
                    www="1" if netloc.startswith("www.") else "0",
                    folder="s" + hashlib.md5(("%d:%s" % (userid, domain)).encode()).hexdigest()[:10],
                    installed=False)
        self.websites[sid] = site
        return site

    def approve(self, ad):
        """An ad on moderation goes live once its website carries the script."""
        if ad["statusid"] == "2" and self.websites[ad["websiteid"]]["installed"]:
            ad["statusid"] = "1" if ad["adrun"] else "4"
            ad["comment"] = ""

    def report(self, ad):
        rows = []
        for site in sorted(self.websites.values(), key=lambda s: s["id"]):
            if site["userid"] != ad["userid"] and site["installed"]:
                rows.append(dict(status="1" if ad["statusid"] == "1" else "0",
                                 date=ad["date"], webpageurl=self.site_address(site)))
        return rows

    def user_ad(self, acc, form):
        ad = self.ads.get(int(form.get("adid", "0") or 0))
        return ad if ad and ad["userid"] == acc["id"] else None

    # --- the API ----------------------------------------------------------------------

    def call(self, form, files):
        with self.lock:
            method = form.get("m", "")
            if method == "joinus":
                return self.joinus(form)
            if method == "confirmjoinus":
                return self.confirmjoinus(form)
            acc = self.user(form)
            if acc is None:
                return "0"
            handler = getattr(self, "m_" + method, None)
            return handler(acc, form, files) if handler else "0"

    def joinus(self, form):
        email = form.get("l", "").lower()
        if not EMAIL.fullmatch(email):
            return "3"
        acc = self.accounts.get(email)
        if acc and acc["confirmed"]:
            return "2"
        self.accounts[email] = dict(id=acc["id"] if acc else self.new_id(), p=form.get("p", ""),
                                    code=form.get("c", ""), confirmed=False)
        print("mail to %s: code %s" % (email, form.get("c", "")), flush=True)
        return "1"

    def confirmjoinus(self, form):
        acc = self.accounts.get(form.get("l", "").lower())
        if acc is None:
            return "0"
        if acc["confirmed"]:
            return "2"
        if form.get("c", "").strip() and form.get("c", "").strip() == acc["code"]:
            acc["confirmed"] = True
            return "1"
        return "0"

    def m_login(self, acc, form, files):
        return hashlib.md5(form["l"].encode("utf-8")).hexdigest()

    def m_getuserid(self, acc, form, files):
        return str(acc["id"])

    def m_editaccount(self, acc, form, files):
        old = form["l"].lower()
        new = form.get("newl", "").lower()
        if not EMAIL.fullmatch(new):
            return "3"
        if new != old and new in self.accounts:
            return "2"
        del self.accounts[old]
        acc["p"] = form.get("newp", acc["p"])
        self.accounts[new] = acc
        return "1"

    def m_getadstatuslist(self, acc, form, files):
        return xml_table([dict(id=i, name=n) for i, n in STATUSES], ["id", "name"])

    def m_getadcategorylist(self, acc, form, files):
        return xml_table([dict(id=i, name=n) for i, n in CATEGORIES], ["id", "name"], escaped=False)

    def m_getadregionlist(self, acc, form, files):
        return xml_table([dict(id=i, name=n) for i, n in REGIONS], ["id", "name"], escaped=False)

    def m_getadlist(self, acc, form, files):
        status = form.get("adstatus", "0")
        rows = [dict(ad, domain=self.websites[ad["websiteid"]]["domain"])
                for ad in self.own_ads(acc) if status in ("0", "", ad["statusid"])]
        return xml_table(rows, ["id", "title", "domain", "websiteid", "statusid"])

    def m_getwebsiteads(self, acc, form, files):
        wid = int(form.get("websiteid", "0") or 0)
        ads = [ad for ad in self.own_ads(acc) if ad["websiteid"] == wid]
        links = sum(1 for ad in ads for row in self.report(ad) if row["status"] == "1")
        rows = [dict(ad, image=image_path(ad), status=STATUS_NAMES[ad["statusid"]], linksqty=links)
                for ad in ads]
        return xml_table(rows, ["id", "image", "title", "text", "status", "statusid", "linksqty"])

    def m_getadcontent(self, acc, form, files):
        ad = self.user_ad(acc, form)
        if ad is None:
            return "0"
        site = self.websites[ad["websiteid"]]
        row = dict(ad, domain=site["domain"], image=image_path(ad), status=STATUS_NAMES[ad["statusid"]],
                   scriptinstalled="1" if site["installed"] else "0", scriptfolder=site["folder"],
                   protocol=site["protocol"], www=site["www"])
        return xml_table([row], ["id", "domain", "title", "text", "url", "image", "statusid", "status",
                                 "comment", "categoryid", "countryid", "scriptinstalled",
                                 "scriptfolder", "protocol", "www"])

    def m_getadreport(self, acc, form, files):
        ad = self.user_ad(acc, form)
        if ad is None:
            return "0"
        return xml_table(self.report(ad), ["status", "date", "webpageurl"])

    def m_putadimage(self, acc, form, files):
        if "file" not in files:
            return "0"
        self.pending_image[acc["id"]] = files["file"]
        return "OK"

    def m_savenewad(self, acc, form, files):
        site = self.website_for(acc["id"], form.get("adurl", ""))
        ad = dict(id=self.new_id(), userid=acc["id"], websiteid=site["id"], statusid="2",
                  comment=MODERATION_COMMENT)
        self.ads[ad["id"]] = ad
        self.save(acc, ad, form)
        return "OKNEW%d" % ad["id"]

    def m_savead(self, acc, form, files):
        ad = self.user_ad(acc, form)
        if ad is None:
            return "0"
        ad["websiteid"] = self.website_for(acc["id"], form.get("adurl", ""))["id"]
        self.save(acc, ad, form)
        if ad["statusid"] in ("1", "4", "21", "24"):
            ad["statusid"] = "1" if ad["adrun"] else "4"
        return "OKEDIT"

    def save(self, acc, ad, form):
        ad.update(url=form.get("adurl", ""), title=form.get("adtitle", ""), text=form.get("adtext", ""),
                  categoryid=form.get("CategoryValue", "0"), countryid=form.get("CountryValue", "0"),
                  adrun=form.get("adrun", "false") == "true", date=time.strftime("%Y-%m-%d %H:%M"))
        image = self.pending_image.pop(acc["id"], None)
        if image is not None:
            self.images[(acc["id"], ad["id"])] = image
        self.approve(ad)

    def m_removead(self, acc, form, files):
        ad = self.user_ad(acc, form)
        if ad is None:
            return "Unknown ad"
        ad["statusid"] = "5"
        return "OK"

    def m_restoread(self, acc, form, files):
        ad = self.user_ad(acc, form)
        if ad is None:
            return "Unknown ad"
        ad["statusid"] = "2"
        ad["comment"] = MODERATION_COMMENT
        self.approve(ad)
        return "OK"

    def m_confirmscript(self, acc, form, files):
        url = unquote_plus(form.get("url", ""))
        domain = form.get("domain", "").lower()
        scriptfile = form.get("scriptfile", "")
        sites = [s for s in self.websites.values() if s["userid"] == acc["id"] and s["domain"] == domain]
        if not sites:
            return "Unknown website " + domain
        try:
            opener = urllib.request.build_opener(urllib.request.ProxyHandler({}))
            page = opener.open(url, timeout=10).read().decode("utf-8", "replace")
        except Exception as e:  # any failure to read the page is the answer
            return "Cannot open %s: %s" % (url, e)
        if not scriptfile or scriptfile not in page:
            return "The script was not found on " + url
        sites[0]["installed"] = True
        for ad in self.ads.values():
            if ad["websiteid"] == sites[0]["id"]:
                self.approve(ad)
        return "OK"

    def own_ads(self, acc):
        return [ad for _, ad in sorted(self.ads.items()) if ad["userid"] == acc["id"]]


def image_path(ad):
    return "adimages/%d/%d.jpg" % (ad["userid"], ad["id"])


def xml_table(rows, columns, escaped=True):
    out = ['<?xml version="1.0" encoding="utf-8"?>', "<NewDataSet>"]
    for row in rows:
        cells = "".join("<%s>%s</%s>" % (c, escape(str(row.get(c, ""))) if escaped else str(row.get(c, "")), c)
                        for c in columns)
        out.append("<Table>%s</Table>" % cells)
    out.append("</NewDataSet>")
    return "\n".join(out)


def parse_multipart(content_type, body):
    msg = BytesParser(policy=policy.default).parsebytes(
        b"Content-Type: " + content_type.encode() + b"\r\n\r\n" + body)
    form, files = {}, {}
    for part in msg.iter_parts():
        name = part.get_param("name", header="content-disposition")
        data = part.get_payload(decode=True) or b""
        if part.get_filename():
            files[name] = data
        else:
            form[name] = data.decode("utf-8")
    return form, files


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    store = None
    tls = None
    secure = False

    def target(self):
        parts = urlsplit(self.path)
        host = (parts.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        return host, parts.path if parts.netloc else self.path.split("?")[0]

    def answer(self, code, body, ctype="text/html; charset=utf-8"):
        data = body.encode("utf-8") if isinstance(body, str) else body
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.send_header("Proxy-Connection", "close")  # what Mono reads through a proxy, in a tunnel too
        self.end_headers()
        self.close_connection = True
        self.wfile.write(data)

    def do_CONNECT(self):
        """An https request through the proxy: the tunnel is answered here, with TLS."""
        self.send_response(200)
        self.end_headers()
        self.request = self.tls.wrap_socket(self.connection, server_side=True)
        self.setup()
        self.close_connection = False
        self.secure = True

    def do_GET(self):
        host, path = self.target()
        if host in HOSTS and path == API_PATH and self.secure:
            return self.answer(200, "")
        m = re.fullmatch(r"/adimages/(\d+)/(\d+)\.jpg", path)
        if host in HOSTS and m:
            image = self.store.images.get((int(m.group(1)), int(m.group(2))))
            if image is not None:
                return self.answer(200, image, "image/jpeg")
        self.answer(404, "Not found")

    def do_POST(self):
        host, path = self.target()
        body = self.rfile.read(int(self.headers.get("Content-Length", "0")))
        if host not in HOSTS or path != API_PATH or not self.secure:
            return self.answer(404, "Not found")
        ctype = self.headers.get("Content-Type", "")
        if ctype.startswith("multipart/form-data"):
            form, files = parse_multipart(ctype, body)
        else:
            form = {k: v[0] for k, v in parse_qs(body.decode("utf-8"), keep_blank_values=True).items()}
            files = {}
        self.answer(200, self.store.call(form, files))

    def log_message(self, fmt, *args):
        pass


def tls_context():
    """The hosts' certificate, made once beside this file; the client must trust it (README).
    Its subject is new each time it is made, so that cert-sync keeps it apart from an older one."""
    cert, key = (os.path.join(os.path.dirname(os.path.abspath(__file__)), name)
                 for name in ("adnetwork.crt", "adnetwork.key"))
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", key, "-out", cert, "-subj", "/O=stand-in %d/CN=%s" % (time.time(), HOSTS[0]),
                        "-addext", "subjectAltName=" + ",".join("DNS:" + h for h in HOSTS)],
                       check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8380)
    args = parser.parse_args()
    Handler.store = Store()
    Handler.tls = tls_context()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
